/*
 * Reply to receiving a friend login bonus. It holds a result code, the friend id, the remaining
 * receive times, the gold total and the friend bonus money count.
 */
using System;
using BaseUtil;

public class ReplyReceiveFriendLoginBonus : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int ReceiveResult;
	[ProtoBuf(Index=2)]
	public long FriendId;
	[ProtoBuf(Index=3)]
	public int RemainReceiveBonusTimes;
	[ProtoBuf(Index=4)]
	public int TotalGold;
	[ProtoBuf(Index=5)]
	public int FriendBonusMoneyCount;
}
