/// <summary>
/// Request carrying one integer id as field 1, its only field.
/// </summary>
public class RequestAccelPromoteStarLevel : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int id;
}
