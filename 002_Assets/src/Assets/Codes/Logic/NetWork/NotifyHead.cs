/*
 * Declares WeekChaMsgInfo, a serializable weekly-challenge record with both sides' scores, a
 * time_t, a result code, a nested MyChallengeMsg and two further ints.
 */
using BaseUtil;
using System;

public class WeekChaMsgInfo
{
    [BaseUtil.ProtoBuf(Index=1)]
    public int WeekSelfScore;
    [BaseUtil.ProtoBuf(Index=2)]
    public int WeekRivalScore;
    [BaseUtil.ProtoBuf(Index=3)]
    public time_t ChaTimeInfo;
    [BaseUtil.ProtoBuf(Index=4)]
    public int ChaResultType;
    [BaseUtil.ProtoBuf(Index=5)]
    public MyChallengeMsg myChaMsgData;
    [BaseUtil.ProtoBuf(Index=6)]
    public int ChaSongDifRatio;
    [BaseUtil.ProtoBuf(Index=7)]
    public int FdContactType;
}
