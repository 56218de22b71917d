using System;
using BaseUtil;

/// <summary>
/// Also embedded in ScrapExchangeItemInfo as the reward of an exchange.
/// </summary>
public class LotteryRewardInfo
{
	[ProtoBuf(Index=1)]
	public int Type;           //奖励类型, 对应RewardType
	[ProtoBuf(Index=2)]
	public int ItemParam;      //道具类型, 对应ItemPriceType
	[ProtoBuf(Index=3)]
	public int ClothRank;      //服装类型, 对应ItemTemplate.type_id, RewardType == REWARDTYPE_DRESS时有效
	[ProtoBuf(Index=4)]
	public int Count;          //个数/数量
	[ProtoBuf(Index=5)]
	public string Image;
}
