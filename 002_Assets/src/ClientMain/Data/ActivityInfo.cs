/*
 * Plain message classes for activities, each field tagged with a BaseUtil.ProtoBuf index numbered
 * from 1 without gaps within its class. NewActivityEffecInfo is a set of independent flags.
 * ActivityItemInfoData and DailyActivityItemInfoData both embed a SendClientActivityFinishData
 * progress record and a list of LotteryRewardInfo.
 */
using System.Collections.Generic;
using BaseUtil;

public class NewActivityEffecInfo
{
    [BaseUtil.ProtoBuf(Index = 1)]
    public bool isThereNewActivity;

    [BaseUtil.ProtoBuf(Index = 2)]
    public bool isThereCanDrawReward;

    [BaseUtil.ProtoBuf(Index = 3)]
    public bool isGodClothesNew;

    [BaseUtil.ProtoBuf(Index = 4)]
    public bool isFreeSelectSong;
	
	[BaseUtil.ProtoBuf(Index = 5)]
    public bool isNewMakeFriends;
	
	[BaseUtil.ProtoBuf(Index = 6)]
    public bool isNewDynamic;
	
	[BaseUtil.ProtoBuf(Index = 7)]
    public bool isNewRank;
	

}

/// <summary>
/// Three int counters reached through the ActivitySchedule field of both item classes; nothing here
/// ties them together or checks their ranges.
/// </summary>
public class SendClientActivityFinishData
{
    [BaseUtil.ProtoBuf(Index = 1)]
    public int ActivityCur;

    [BaseUtil.ProtoBuf(Index = 2)]
    public int ActivityTotal;

    [BaseUtil.ProtoBuf(Index = 3)]
    public int ActivityFinish;
}

public class ActivityItemInfoData
    {
    [BaseUtil.ProtoBuf(Index = 1)]
    public int ActivityId;

    [BaseUtil.ProtoBuf(Index = 2)]
    public int ActivityStatus;
	
	//周期模板类型
	[BaseUtil.ProtoBuf(Index = 3)]
    public int ActivityTimeType;

    [BaseUtil.ProtoBuf(Index = 4)]
    public string ActivityTitle;

    [BaseUtil.ProtoBuf(Index = 5)]
    public string ActivityContents;

    [BaseUtil.ProtoBuf(Index = 6)]
    public BaseUtil.time_t ActivityTimeInfo;

    [BaseUtil.ProtoBuf(Index = 7)]
    public SendClientActivityFinishData ActivitySchedule;

    [BaseUtil.ProtoBuf(Index = 8)]
    public List<LotteryRewardInfo> ActivityRewardInfos;
	
	[BaseUtil.ProtoBuf(Index = 9)]
    public string ActPictureUrl;
	
}

/// <summary>
/// Has fewer fields than ActivityItemInfoData, with no time type, time_t or picture string. Its
/// shared schedule and reward fields therefore carry indexes 5 and 6 instead of 7 and 8.
/// </summary>
public class DailyActivityItemInfoData
    {
    [BaseUtil.ProtoBuf(Index = 1)]
    public int ActivityId;

    [BaseUtil.ProtoBuf(Index = 2)]
    public int ActivityStatus;

    [BaseUtil.ProtoBuf(Index = 3)]
    public string ActivityName;

    [BaseUtil.ProtoBuf(Index = 4)]
    public string ActivityDescribe;

    [BaseUtil.ProtoBuf(Index = 5)]
    public SendClientActivityFinishData ActivitySchedule;

    [BaseUtil.ProtoBuf(Index = 6)]
    public List<LotteryRewardInfo> ActivityRewardInfos;
    }
