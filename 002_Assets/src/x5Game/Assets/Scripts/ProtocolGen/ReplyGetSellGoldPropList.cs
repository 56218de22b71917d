/*
 * Reply with gold prop sale data as GoldPropData and an int result flag.
 */
using System;
using BaseUtil;

public class ReplyGetSellGoldPropList : ReplyMessage
{
    //购买结果标识,如果为true,说明购买成功,如果为false,则说明购买失败
    [ProtoBuf(Index = 1)]
    public int BuyResult;

    //购买符玉数据列表
    [ProtoBuf(Index = 2)]
    public GoldPropData PropData;
}
