/*
 * Score shop entry: slot index, expiry time, exchange cost, status, star, level, and the
 * ItemTemplate on offer.
 */
using System;
using BaseUtil;

public class ScoreExchangeCommodity
{
    [ProtoBuf(Index=1)]
    public int index;
    [ProtoBuf(Index=2)]
    public int expireTime;//小于0为没有截止时间
    [ProtoBuf(Index=3)]
    public int exchangeCost;
    [ProtoBuf(Index=4)]
    public int status;
    [ProtoBuf(Index=5)]
    public int star;
    [ProtoBuf(Index=6)]
    public int level;
    [ProtoBuf(Index=7)]
    public ItemTemplate item_data;
}
