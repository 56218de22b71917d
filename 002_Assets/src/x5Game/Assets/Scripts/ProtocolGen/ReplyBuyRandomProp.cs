/*
 * Reply to a random prop purchase. It carries an int result flag, the PropInfo that was drawn, and
 * the updated gold total.
 */
using System;
using BaseUtil;

public class ReplyBuyRandomProp : ReplyMessage
{
    //购买结果标识,如果为true,说明购买成功,如果为false,则说明购买失败
    [ProtoBuf(Index = 1)]
    public int BuyResult;


    //抽中的道具
    [ProtoBuf(Index = 2)]
    public PropInfo RandomPropInfo;

    //玩家最新总金币数
    [ProtoBuf(Index = 3)]
    public int TotalGold;
}
