/// <summary>
/// Relogin reply with a result code and server time; table id Reply_MobileReloginResult.
/// </summary>
public class CEventMobileReloginResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int m_n_ret;
	[BaseUtil.ProtoBuf(Index=2)]
	public BaseUtil.time_t m_server_time;
}
