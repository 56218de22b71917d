/// <summary>
/// Star-level promotion request carrying one BPT id in field 1.
/// </summary>
public class RequestPromoteStarLevel : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int id;//BPTID
}
