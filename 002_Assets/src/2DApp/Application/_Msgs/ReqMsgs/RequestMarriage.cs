/// <summary>
/// Proposal request with the peer account id and a text, as fields 1 and 2.
/// </summary>
public class Request_Marriage : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public long peer_accid;
	[BaseUtil.ProtoBuf(Index = 2)]
	public string text;
}
