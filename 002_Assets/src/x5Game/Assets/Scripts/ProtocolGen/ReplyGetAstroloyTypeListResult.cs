/*
 * Reply describing the astrology draw screen. It holds a result code, the reward list with its
 * item templates, the player's score and friendship points, and the friendship and score costs. It
 * also gives the next free draw time, the one-draw and ten-draw costs, and the gifted counts for
 * one and ten draws.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyGetAstroloyTypeListResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public List<LotteryRewardInfo> RewardList;
    [ProtoBuf(Index = 3)]
    public List<ItemTemplate> itemTemplateList;
    [ProtoBuf(Index = 4)]
    public int score;
    [ProtoBuf(Index = 5)]
    public int friendShipPoint;
    [ProtoBuf(Index = 6)]
    public int friendShipCost;
    [ProtoBuf(Index = 7)]
    public int scoreCost;
    [ProtoBuf(Index = 8)]
    public time_t nextFreeTime;
    [ProtoBuf(Index = 9)]
    public int oneDrawCost;
    [ProtoBuf(Index = 10)]
    public int tenDrawCost;
    [ProtoBuf(Index = 11)]
    public int oneDrawPresent;		// 获赠的次数
    [ProtoBuf(Index = 12)]
    public int tenDrawPresent;		// 获赠的次数
}
