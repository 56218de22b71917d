// 请求挑战访问
public class RequestGetUserCardChallListMsg : RequestMessage
{
	/// <summary>
	/// Sends the long pstid as field 1, its only field.
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 1)]
	public long pstid;
}
