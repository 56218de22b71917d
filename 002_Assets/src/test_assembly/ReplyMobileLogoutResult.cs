/// <summary>
/// Logout reply holding nErr; it can be registered only by name match.
/// </summary>
public class ReplyMobileLogoutResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int nErr;
}
