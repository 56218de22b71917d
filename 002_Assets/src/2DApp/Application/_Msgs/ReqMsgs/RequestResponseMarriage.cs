/// <summary>
/// Answer to a proposal: the proposal session id and an accept flag.
/// </summary>
public class Request_ResponseMarriage : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public long session_id;	 ///< 求婚会话id
	[BaseUtil.ProtoBuf(Index = 2)]
	public bool accept;	 ///< 是否接受的求婚
}
