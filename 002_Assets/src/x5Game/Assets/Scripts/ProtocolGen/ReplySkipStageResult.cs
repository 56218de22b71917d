/*
 * Reply to skipping a stage. It holds a result code, whether the last stage passed, a gift flag
 * and the stage reached. It then returns money, hp with its last recovery time and speed, and the
 * finished stage count. It ends with the station star, the station finish flag and id, and a gift
 * mail id.
 */
using System;
using BaseUtil;

public class ReplySkipStageResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int Ret;
    [ProtoBuf(Index = 2)]
    public bool LastStagePass;
    [ProtoBuf(Index = 3)]
    public bool IsGoGift;
    [ProtoBuf(Index = 4)]
    public int AfterStage;
    [ProtoBuf(Index = 5)]
    public int money;
    [ProtoBuf(Index = 6)]
    public int hp;
    [ProtoBuf(Index = 7)]
    public time_t lastRecovery;
    [ProtoBuf(Index = 8)]
    public int FinishStageCount;
    [ProtoBuf(Index = 9)]
    public int StationStar;
    [ProtoBuf(Index = 10)]
    public bool stationFinish;
    [ProtoBuf(Index = 11)]
    public int StationID;
    [ProtoBuf(Index = 12)]
    public int hpRecoverSpeed;
    [ProtoBuf(Index = 13)]
    public long gift_mail_id;
}
