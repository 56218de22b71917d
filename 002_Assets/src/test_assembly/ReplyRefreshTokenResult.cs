/// <summary>
/// Token refresh reply holding nRet; it can be registered only by name match.
/// </summary>
public class ReplyRefreshTokenResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int nRet;
}
