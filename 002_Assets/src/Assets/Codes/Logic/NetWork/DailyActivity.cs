/*
 * Declares two serializable daily-activity records: a condition with current and maximum counts
 * and text, and a reward entry with a value, a hasGet flag and a LotteryRewardInfo list.
 */
using BaseUtil;
using System;
using System.Collections.Generic;

public class DailyActivityCondData
{
    [ProtoBuf(Index=1)]
    public int maxCount;
    [ProtoBuf(Index=2)]
    public int curCount;
    [ProtoBuf(Index=3)]
    public string desStr;
    [ProtoBuf(Index=4)]
    public int perAddValue;
    [ProtoBuf(Index=5)]
    public int uiJumpCode;
}

public class DailyActivityRewardInfo
{
    [ProtoBuf(Index=1)]
    public int value;
    [ProtoBuf(Index=2)]
    public bool hasGet;
    [ProtoBuf(Index=3)]
    public List<LotteryRewardInfo> rewardList;
}
