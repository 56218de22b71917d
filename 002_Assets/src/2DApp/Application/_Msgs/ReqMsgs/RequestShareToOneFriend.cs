// 分享给某个好友 (经服务器)
public class RequestShareToOneFriend : RequestMessage
{
	/// <summary>
	/// Protobuf field 1 carries the share content that the server forwards to the friend.
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 1)]
	public msdk_share_content_to_server content;
}
