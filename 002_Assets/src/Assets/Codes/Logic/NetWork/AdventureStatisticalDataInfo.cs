/*
 * Declares the serializable records of a versus match result. VersusResultDataInfo holds the song,
 * the difficulty and the currency totals, plus two nested VersusResultPlayerDataInfo records, one
 * in selfData and one in rivalData, so both players share one field layout. Each field carries a
 * BaseUtil ProtoBuf Index, and neither class has methods.
 */
using BaseUtil;
using System;
using System.Collections.Generic;
using UnityEngine;

public class VersusResultPlayerDataInfo
{
    [ProtoBuf(Index=1)]
    public string photoUrl;
    [ProtoBuf(Index=2)]
    public string selfName;
    /// <summary>
    /// friendsUrl and friendsID are independent lists, and nothing in this class keeps their
    /// lengths or order in step.
    /// </summary>
    [ProtoBuf(Index=3)]
    public List<string> friendsUrl;
    [ProtoBuf(Index=4)]
    public int score;
    [ProtoBuf(Index=5)]
    public int rank;
    [ProtoBuf(Index=6)]
    public int whetherNewRedord;
    [ProtoBuf(Index=7)]
    public int whetherWin;
    [ProtoBuf(Index=8)]
    public int rewardScore;
    [ProtoBuf(Index=9)]
    public int rewardType;
    [ProtoBuf(Index=10)]
    public int rewardAmounts;
    [ProtoBuf(Index=11)]
    public int playSex;
    [ProtoBuf(Index=12)]
    public AvatarInfo avatarinfo;
    [ProtoBuf(Index=13)]
    public long playerID;
    [ProtoBuf(Index=14)]
    public List<long> friendsID;
}

public class VersusResultDataInfo
{
    [ProtoBuf(Index=1)]
    public string songName;
    [ProtoBuf(Index=2)]
    public int difficulty;
    [ProtoBuf(Index=3)]
    public VersusResultPlayerDataInfo selfData;
    [ProtoBuf(Index=4)]
    public VersusResultPlayerDataInfo rivalData;
    [ProtoBuf(Index=5)]
    public int diamonds;
    [ProtoBuf(Index=6)]
    public int gold;
    [ProtoBuf(Index=7)]
    public long versusId;
    [ProtoBuf(Index=8)]
    public int worldMatchScore;
    [ProtoBuf(Index=9)]
    public int xindongPoint;
}
