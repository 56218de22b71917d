/// <summary>
/// Request holding the peer's long account id as its only field.
/// </summary>
public class RequestChatGetNewMsg : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public long peer_accid;	 ///< 对方ID
}
