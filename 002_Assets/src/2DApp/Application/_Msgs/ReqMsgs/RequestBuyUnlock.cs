/// <summary>
/// Unlock purchase for a song and difficulty, sending the client-side price and price type.
/// </summary>
public class RequestBuyUnlock : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int song_id;
	[BaseUtil.ProtoBuf(Index = 2)]
	public int difficulty;
	[BaseUtil.ProtoBuf(Index = 3)]
	public int client_price;
	[BaseUtil.ProtoBuf(Index = 4)]
	public int price_type;
}
