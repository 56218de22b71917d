/*
 * Game result reply with 28 fields at indexes 1–28. It carries outcome flags, week rank and score,
 * level-up data, friend point, gold and exp with refresh_ versions, per-song and weekly rank
 * lists, station progress, hp and last recover time, a gift mail id, charm, clothRank and
 * xindongPoint. It is not in MessageRegister's table, so it gets an id only if a MessageDef member
 * normalizes to replygameresultreply; otherwise GetId throws for it.
 */
using System.Collections.Generic;

public class ReplyGameResultReply : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int Result;
	[BaseUtil.ProtoBuf(Index=2)]
	public bool IsGoGift;
	[BaseUtil.ProtoBuf(Index=3)]
	public bool IsAdventureComplete;
	[BaseUtil.ProtoBuf(Index=4)]
	public bool IsNewRecord;
	[BaseUtil.ProtoBuf(Index=5)]
	public int WeekRank;
	[BaseUtil.ProtoBuf(Index=6)]
	public int TotalScore;
	[BaseUtil.ProtoBuf(Index=7)]
	public LevelUpData level_up_data;
	[BaseUtil.ProtoBuf(Index=8)]
	public int FriendPoint;
	[BaseUtil.ProtoBuf(Index=9)]
	public int Gold;
	[BaseUtil.ProtoBuf(Index=10)]
	public int Exp;
	[BaseUtil.ProtoBuf(Index=11)]
	public int refresh_friend_point;
	[BaseUtil.ProtoBuf(Index=12)]
	public int refresh_gold;
	[BaseUtil.ProtoBuf(Index=13)]
	public int refresh_exp;
	[BaseUtil.ProtoBuf(Index=14)]
	public List<SongRankInfo> SongRankPlayers;
	[BaseUtil.ProtoBuf(Index=15)]
	public List<RankInfo> WeekRankPlayers;
	[BaseUtil.ProtoBuf(Index=16)]
	public int SongScore;
	[BaseUtil.ProtoBuf(Index=17)]
	public int SongRank;
	[BaseUtil.ProtoBuf(Index=18)]
	public int WeekScore;
	[BaseUtil.ProtoBuf(Index=19)]
	public int StationStar;
	[BaseUtil.ProtoBuf(Index=20)]
	public int FinishStageCount;
	[BaseUtil.ProtoBuf(Index=21)]
	public bool stationFinish;
	[BaseUtil.ProtoBuf(Index=22)]
	public int StationID;
	[BaseUtil.ProtoBuf(Index=23)]
	public BaseUtil.time_t last_recover_time;
	[BaseUtil.ProtoBuf(Index=24)]
	public int hp;
	[BaseUtil.ProtoBuf(Index=25)]
	public long gift_mail_id;
	[BaseUtil.ProtoBuf(Index=26)]
	public int charm;
	[BaseUtil.ProtoBuf(Index=27)]
	public int clothRank;
	[BaseUtil.ProtoBuf(Index=28)]
	public int xindongPoint;
}
