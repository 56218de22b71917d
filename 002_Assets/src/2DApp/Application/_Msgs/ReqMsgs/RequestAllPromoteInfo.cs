/// <summary>
/// Asks for all promote info, keyed by one integer id in field 1.
/// </summary>
public class RequestAllPromoteInfo : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int id;
}
