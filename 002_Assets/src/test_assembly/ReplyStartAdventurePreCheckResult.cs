/*
 * Pre-check reply holding a result code, hp with its recover time and speed, gold and diamond, a
 * long-keyed map of invited partner avatars, the player's own avatar and charm. It is not in
 * MessageRegister's table.
 */
using System.Collections.Generic;

public class ReplyStartAdventurePreCheckResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int Result;
	[BaseUtil.ProtoBuf(Index=2)]
	public int hp;
	[BaseUtil.ProtoBuf(Index=3)]
	public BaseUtil.time_t hpRecoverTime;
	[BaseUtil.ProtoBuf(Index=4)]
	public int Gold;
	[BaseUtil.ProtoBuf(Index=5)]
	public int Diamond;
	[BaseUtil.ProtoBuf(Index=6)]
	public int hpRecoverSpeed;
	[BaseUtil.ProtoBuf(Index=7)]
	public Dictionary<long, AvatarInfo> partnerInvitedMap;
	[BaseUtil.ProtoBuf(Index=8)]
	public AvatarInfo avatar;
	[BaseUtil.ProtoBuf(Index=9)]
	public int charm;
}
