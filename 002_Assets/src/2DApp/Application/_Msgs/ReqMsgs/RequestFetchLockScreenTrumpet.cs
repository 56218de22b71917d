// 请求锁屏喇叭上的文字
public class RequestFetchLockScreenTrumpet : RequestMessage
{
	/// <summary>
	/// Field 1 is a BaseUtil.time_t value, not a raw integer.
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 1)]
	public BaseUtil.time_t last_trumpet_time;	 ///< 账号中记录的上次的喇叭创建时间
}
