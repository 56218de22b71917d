/*
 * Reply with nRet, own rank and an AdvStageRankInfo list; table id Reply_AdvStageRank.
 */
using System.Collections.Generic;

public class ReplyAdvStageRankResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int nRet;
	[BaseUtil.ProtoBuf(Index=2)]
	public int self_rank;
	[BaseUtil.ProtoBuf(Index=3)]
	public List<AdvStageRankInfo> RankInfos;
}
