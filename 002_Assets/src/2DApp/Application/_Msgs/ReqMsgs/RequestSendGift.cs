/// <summary>
/// Gift sending request with the gift id and the receiving player's id.
/// </summary>
public class RequestSendGift:RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int giftID;    ///< 道具ID
	[BaseUtil.ProtoBuf(Index = 2)]
	public long playerID;  ///< 对方ID
}
