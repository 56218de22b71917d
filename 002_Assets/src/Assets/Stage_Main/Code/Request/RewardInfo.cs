/*
 * Reward entry: reward type, item parameter, cloth id, count and image URL, in the same field
 * layout as LotteryRewardInfo.
 */
using System;
using BaseUtil;

public class RewardInfo
{
	[ProtoBuf(Index = 1)]
	public int RewardType;     //奖励类型
	[ProtoBuf(Index = 2)]
	public int ItemParam;      //道具类型（优惠券类型，体力药水、金钱药水类型
	[ProtoBuf(Index = 3)]
	public int ClothRank;      //服装类型（物品配置表ID）
	[ProtoBuf(Index = 4)]
	public int Count;          //声望值、优惠券个数、体力药水个数、金钱药水个数
	[ProtoBuf(Index = 5)]
	public string ImageUrl;    //奖励图片的url
}
