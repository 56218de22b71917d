/*
 * Declares two serializable records. WorldMatchInfoData holds a match id, difficulty, money type,
 * admission, win money and reward score. WorldMapStationDynamicInfo holds a station's id, status,
 * rank and finished level count, plus a player's head image and id.
 */
using BaseUtil;
using System;
using UnityEngine;

public class WorldMatchInfoData
{
    [ProtoBuf(Index=1)]
    public int id;
    [ProtoBuf(Index=2)]
    public int difficulty;
    [ProtoBuf(Index=3)]
    public int moneyType;
    [ProtoBuf(Index=4)]
    public int admission;
    [ProtoBuf(Index=5)]
    public int winMoney;
    [ProtoBuf(Index=6)]
    public int rewardScore;
}

public class WorldMapStationDynamicInfo
{
    [ProtoBuf(Index=1)]
    public int StationID;
    [ProtoBuf(Index=2)]
    public int StationStatus;
    [ProtoBuf(Index=3)]
    public int StationRank;
    [ProtoBuf(Index=4)]
    public int FinishedLevelCount;
    [ProtoBuf(Index=5)]
    public string HeadImage;
    [ProtoBuf(Index=6)]
    public long PlayerID;
}
