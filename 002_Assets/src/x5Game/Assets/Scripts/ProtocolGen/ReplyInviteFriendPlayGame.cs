/*
 * Reply to inviting a friend to play; the InviteRet result code is its only field.
 */
using System;
using BaseUtil;

public class ReplyInviteFriendPlayGame : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int InviteRet;
}
