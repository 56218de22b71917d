// 请求挑战信息列表
public class RequestGetChaMsgList : RequestMessage
{
	//请求挑战信息列表
}
