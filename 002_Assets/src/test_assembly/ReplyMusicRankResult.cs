/*
 * Song rank reply holding a SongRankInfo list, rank type, own rank, nRet, song, difficulty and
 * game module type. It is registered only if a MessageDef member name matches.
 */
using System.Collections.Generic;

public class ReplyMusicRankResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public List<SongRankInfo> RankInfos;
	[BaseUtil.ProtoBuf(Index=2)]
	public int RankType;
	[BaseUtil.ProtoBuf(Index=3)]
	public int self_rank;
	[BaseUtil.ProtoBuf(Index=4)]
	public int nRet;
	[BaseUtil.ProtoBuf(Index=5)]
	public int songId;
	[BaseUtil.ProtoBuf(Index=6)]
	public int difficulty;
	[BaseUtil.ProtoBuf(Index=7)]
	public int gameModuleType;
}
