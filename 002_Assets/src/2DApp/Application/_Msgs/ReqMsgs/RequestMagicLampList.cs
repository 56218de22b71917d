// 请求神灯列表
public class RequestMagicLampList : RequestMessage
{

	/// <summary>
	/// The only field; it uses the same time_t type as the other time-stamped requests.
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 1)]
	public BaseUtil.time_t lastRequestListTime;   ///< 上次请求的时间，用于判断能否对此模式请求
}
