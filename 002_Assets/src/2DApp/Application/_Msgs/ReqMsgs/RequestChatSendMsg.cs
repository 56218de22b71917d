// 请求发送私聊
public class RequestChatSendMsg : RequestMessage
{
	/// <summary>
	/// Target account and text go out as fields 1 and 2, in this order.
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 1)]
	public long target_accid;  	///< 对方ID
	[BaseUtil.ProtoBuf(Index = 2)]
	public string text; 		///< 文字聊天内容
}
