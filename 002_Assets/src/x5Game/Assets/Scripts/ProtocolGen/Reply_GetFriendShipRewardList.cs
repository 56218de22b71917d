/*
 * Reply with the friendship draw reward list and its item templates. It also gives the player's
 * friendship points, the single, five-draw and ten-draw costs, and an Open value.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class Reply_GetFriendShipRewardList : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
	[ProtoBuf(Index=2)]
	public List<LotteryRewardInfo> RewardList;
	[ProtoBuf(Index=3)]
	public int FriendShipPoint;
	[ProtoBuf(Index=4)]
	public int DrawCost;
	[ProtoBuf(Index=5)]
	public int Open;
	[ProtoBuf(Index=6)]
	public int FiveDrawCost;		// 友情点抽五次消耗的友情点数
	[ProtoBuf(Index=7)]
	public int TenDrawCost;			// 友情点抽十次消耗的友情点数
	[ProtoBuf(Index = 8)]
	public List<ItemTemplate> itemTemplateList;	// 物品模板信息列表 
}
