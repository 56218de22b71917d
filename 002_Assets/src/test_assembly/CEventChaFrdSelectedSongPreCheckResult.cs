/*
 * Has the same nine fields and indexes as CEventChaFrdPreCheckResult, plus rival_score at 10 and a
 * long-keyed map of partner AvatarInfo at 11. MessageRegister's table gives it the id
 * Reply_ChaFriendSelectedSongPreCheck.
 */
using System.Collections.Generic;

public class CEventChaFrdSelectedSongPreCheckResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int nRet;
	[BaseUtil.ProtoBuf(Index=2)]
	public int SongId;
	[BaseUtil.ProtoBuf(Index=3)]
	public PlayerInfo rivalInfo;
	[BaseUtil.ProtoBuf(Index=4)]
	public int stamina;
	[BaseUtil.ProtoBuf(Index=5)]
	public BaseUtil.time_t lastRecover;
	[BaseUtil.ProtoBuf(Index=6)]
	public int hpRecoverSpeed;
	[BaseUtil.ProtoBuf(Index=7)]
	public string songName;
	[BaseUtil.ProtoBuf(Index=8)]
	public AvatarInfo avatar;
	[BaseUtil.ProtoBuf(Index=9)]
	public int charm;
	[BaseUtil.ProtoBuf(Index=10)]
	public int rival_score;
	[BaseUtil.ProtoBuf(Index=11)]
	public Dictionary<long, AvatarInfo> m_partner_avatar;
}
