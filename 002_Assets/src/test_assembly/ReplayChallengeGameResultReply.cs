/// <summary>
/// Challenge game result at indexes 1–18. It carries level-up data, a new-record flag, friend
/// point, gold and exp with their refresh_ versions, stamina state (m_lastRecover, m_hp,
/// m_recovery_speed), charm, clothRank, rival score and rank, and xindongPoint. MessageRegister's
/// table gives it the id Reply_ChallengeGameResultReply.
/// </summary>
public class ReplayChallengeGameResultReply : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int result;
	[BaseUtil.ProtoBuf(Index=2)]
	public LevelUpData level_up_data;
	[BaseUtil.ProtoBuf(Index=3)]
	public bool is_new_record;
	[BaseUtil.ProtoBuf(Index=4)]
	public int frind_point;
	[BaseUtil.ProtoBuf(Index=5)]
	public int gold;
	[BaseUtil.ProtoBuf(Index=6)]
	public int exp;
	[BaseUtil.ProtoBuf(Index=7)]
	public int refresh_friend_point;
	[BaseUtil.ProtoBuf(Index=8)]
	public int refresh_gold;
	[BaseUtil.ProtoBuf(Index=9)]
	public int refresh_exp;
	[BaseUtil.ProtoBuf(Index=10)]
	public BaseUtil.time_t m_lastRecover;
	[BaseUtil.ProtoBuf(Index=11)]
	public int m_hp;
	[BaseUtil.ProtoBuf(Index=12)]
	public int m_recovery_speed;
	[BaseUtil.ProtoBuf(Index=13)]
	public int charm;
	[BaseUtil.ProtoBuf(Index=14)]
	public int clothRank;
	[BaseUtil.ProtoBuf(Index=15)]
	public bool is_platform_frd;
	[BaseUtil.ProtoBuf(Index=16)]
	public int rival_score;
	[BaseUtil.ProtoBuf(Index=17)]
	public int rival_rank;
	[BaseUtil.ProtoBuf(Index=18)]
	public int xindongPoint;
}
