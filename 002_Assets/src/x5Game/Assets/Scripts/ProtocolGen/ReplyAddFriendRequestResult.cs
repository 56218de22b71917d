/*
 * Reply to sending a friend request; the nRet result code is its only field.
 */
using System;
using BaseUtil;

public class ReplyAddFriendRequestResult : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
}
