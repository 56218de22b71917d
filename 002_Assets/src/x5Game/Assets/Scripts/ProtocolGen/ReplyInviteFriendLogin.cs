/*
 * Reply to inviting a friend to log in. It holds a result code, the friend's id as a long, gold
 * and diamond values, and the reward type and count.
 */
using System;
using BaseUtil;

public class ReplyInviteFriendLogin : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int InviteResult;
	[ProtoBuf(Index=2)]
	public long FriendId;
	[ProtoBuf(Index=3)]
	public int gold;
	[ProtoBuf(Index=4)]
	public int diamond;
	[ProtoBuf(Index=5)]
	public int RewardType;
	[ProtoBuf(Index=6)]
	public int RewardCount;
}
