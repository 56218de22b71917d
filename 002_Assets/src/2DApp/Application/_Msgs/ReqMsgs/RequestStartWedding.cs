/// <summary>
/// Start request for the wedding session given in field 1.
/// </summary>
public class RequestStartWedding : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public long session_id;	 ///< 婚礼会话id
}
