// 世界赛赛圈信息请求
public class RequsetGetWorldMatchRoundListInfoMsg : RequestMessage
{

}
