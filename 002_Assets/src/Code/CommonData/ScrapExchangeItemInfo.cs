/*
 * Scrap exchange slot: an index, the scrap cost and the LotteryRewardInfo it grants.
 */
using System;
using BaseUtil;


public class ScrapExchangeItemInfo
{
	[ProtoBuf(Index=1)]
	public int index;				//接口序号1~6
	[ProtoBuf(Index=2)]
	public int cost;				//消耗碎片数量
	[ProtoBuf(Index=3)]
	public LotteryRewardInfo info;//兑换得到的奖励信息
}
