/*
 * Reply with pack info: a result code, stage_id, packs_distance and cumulative rank data.
 */
using System;
using BaseUtil;

public class ReplyGetPacksInfo : ReplyMessage
{
	[ProtoBuf(Index=1)]
    public int nRet;
	[ProtoBuf(Index=2)]
    public int stage_id;
	[ProtoBuf(Index=3)]
    public int packs_distance;
	[ProtoBuf(Index=4)]
	public CumulativeRankData rank_data;
}
