/*
 * Reply to deleting a friend; the nRet result code is its only field.
 */
using System;
using BaseUtil;

public class ReplyDelFriendResult : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
}
