/*
 * Reply with friend login bonus info. It holds a result code, per-friend bonus entries, the bonus
 * gold count, and the remaining and currently receivable times. It also gives the type and amount
 * of the online friend invite reward.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyGetFriendLoginBonusInfo : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int GetResult;
	[ProtoBuf(Index=2)]
	public List<FriendLoginBonusInfo> FriendsOnlineBonusInfos;
	[ProtoBuf(Index=3)]
	public int BonusGoldCoinCount;
	[ProtoBuf(Index=4)]
	public int RemainReceiveBonusTimes;
	[ProtoBuf(Index=5)]
	public int CurrentCanReceiveTimes;
	[ProtoBuf(Index=6)]
	public int inviteFriendOnlineRewardType;// 推荐在线好友奖励物品类型
	[ProtoBuf(Index=7)]
	public int inviteFriendOnlineRewardValue;// 推荐在线好友奖励物品数量
}
