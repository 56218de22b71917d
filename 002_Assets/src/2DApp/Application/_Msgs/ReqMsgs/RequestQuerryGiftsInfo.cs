/// <summary>
/// Gift info query for the long player id in field 1.
/// </summary>
public class RequestQuerryGiftsInfo : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public long playerID;  //要查询的ID
}
