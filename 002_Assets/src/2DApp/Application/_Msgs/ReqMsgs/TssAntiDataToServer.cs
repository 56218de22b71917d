/// <summary>
/// Carries a raw byte array to the server as field 1.
/// </summary>
public class TssAntiDataToServer : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public byte[] anti_data;	 ///< 反外挂数据包
}
