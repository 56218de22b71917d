// 完成教学
public class RequestFinishTeach : RequestMessage
{
}
