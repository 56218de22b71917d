/// <summary>
/// Gift store data query, also keyed by one long player id.
/// </summary>
public class RequestQuerryGiftsStoreData : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public long playerID;  //要查询的ID
}
