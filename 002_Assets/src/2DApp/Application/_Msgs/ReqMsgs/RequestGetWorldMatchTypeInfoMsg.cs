// 获取世界赛类型信息（简单普通英雄等等）
public class RequestGetWorldMatchTypeInfoMsg : RequestMessage
{

}
