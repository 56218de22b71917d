/*
 * Reply to converting astrology fragments. It holds a result code, the index involved and the
 * scrap count. Then come the player's Game_money, Diamond, HP with its LastRecover time and
 * recovery speed, and score.
 */
using System;
using BaseUtil;

public class ReplyConvertAstrologyFragment : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public int index;
    [ProtoBuf(Index = 3)]
    public int scrap;
    [ProtoBuf(Index = 4)]
    public int Game_money;
    [ProtoBuf(Index = 5)]
    public int Diamond;
    [ProtoBuf(Index = 6)]
    public int HP;
    [ProtoBuf(Index = 7)]
    public time_t LastRecover;
    [ProtoBuf(Index = 8)]
    public int hpRecoverSpeed;
    [ProtoBuf(Index = 9)]
    public int score;
}
