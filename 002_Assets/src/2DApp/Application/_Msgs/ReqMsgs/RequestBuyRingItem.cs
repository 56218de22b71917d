/// <summary>
/// Purchase request sending item, currency type, price and session id as fields 1 to 4.
/// </summary>
public class RequestBuyRingItem : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int item_id;	 //购买物品的编号
	[BaseUtil.ProtoBuf(Index = 2)]
	public int currency_type;
	[BaseUtil.ProtoBuf(Index = 3)]
	public int price_count;
	[BaseUtil.ProtoBuf(Index = 4)]
	public long session_id;	 ///< 会话id
}
