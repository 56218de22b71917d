/*
 * Reply to answering a friend request; the nRet result code is its only field.
 */
using System;
using BaseUtil;

public class ReplyAddFriendResponseResult : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
}
