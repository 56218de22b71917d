/// <summary>
/// Empty request; its type alone makes up the whole message.
/// </summary>
public class RequestChatGetRecentMsg : RequestMessage
{
	//请求最近聊天
}
