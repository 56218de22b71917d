/*
 * Reply with a RankInfo list, rank type, total count, time left and Ret; table id
 * Reply_RankInfoResult.
 */
using System.Collections.Generic;

public class CEventMobileRankInfoResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public List<RankInfo> RankInfos;
	[BaseUtil.ProtoBuf(Index=2)]
	public int RankType;
	[BaseUtil.ProtoBuf(Index=3)]
	public int TotalCount;
	[BaseUtil.ProtoBuf(Index=4)]
	public BaseUtil.time_t TimeLeft;
	[BaseUtil.ProtoBuf(Index=5)]
	public int Ret;
}
