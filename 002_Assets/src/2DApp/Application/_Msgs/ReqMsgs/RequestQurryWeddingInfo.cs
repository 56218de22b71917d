/// <summary>
/// Wedding info query sending a session id, a query time and a marriage-record flag as fields 1 to
/// 3.
/// </summary>
public class RequestQurryWeddingInfo : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public long wedding_session_id;	 //婚礼会话id
	[BaseUtil.ProtoBuf(Index = 2)]
	public BaseUtil.time_t time; //结婚场景大厅资料查询时间
	[BaseUtil.ProtoBuf(Index = 3)]
	public bool has_marriage_record; //是否有结婚经历
}
