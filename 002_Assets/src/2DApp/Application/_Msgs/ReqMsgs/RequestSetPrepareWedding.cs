/// <summary>
/// Readiness flag for the wedding session given in field 1.
/// </summary>
public class RequestSetPrepareWedding : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public long session_id;	 ///< 婚礼会话id
	[BaseUtil.ProtoBuf(Index = 2)]
	public bool ready;	 ///< 准备完成
}
