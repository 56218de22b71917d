/// <summary>
/// Exchange request naming the shop entry by integer index in field 1.
/// </summary>
public class RequestExchangeShopItemMsg : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int exchangeIndex;
};
