/// <summary>
/// Promotion request carrying the BPT id and the target level as fields 1 and 2.
/// </summary>
public class RequestPromoteBptLevel : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int id; //BPT的id
	[BaseUtil.ProtoBuf(Index = 2)]
	public int destLevel; //目标BPT等级
}
