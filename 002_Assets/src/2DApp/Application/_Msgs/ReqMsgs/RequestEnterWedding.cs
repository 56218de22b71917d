/// <summary>
/// Enter request with a long session id as its only field.
/// </summary>
public class RequestEnterWedding : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public long session_id;	 ///< 会话id
}
