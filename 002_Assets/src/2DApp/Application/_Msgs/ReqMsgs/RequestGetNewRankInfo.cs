public class RequestGetNewRankInfo : RequestMessage
{
	//client -> server
	[BaseUtil.ProtoBuf(Index = 1)]
	public int rank_type;						///< 排行类型-1"升级" 2"舞魂排行榜”，默认为1
	/// <summary>
	/// avatar_to_get picks one of four ranges, 1 to 4, as noted.
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 2)]
	public int avatar_to_get;					///< 需要获取的头像信息列表 1-前10 2-前10~50 3-50~100 4-全部
	[BaseUtil.ProtoBuf(Index = 3)]
	public bool is_friend_rank;					///< 是否是好友排行


}
