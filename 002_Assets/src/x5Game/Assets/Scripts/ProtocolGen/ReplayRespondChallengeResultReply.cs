/*
 * Carries the reply after a challenge result is sent. It holds a result code, level-up data and a
 * new-record flag, followed by this round's frind_point, gold and exp. A separate set of refresh_
 * counts comes next. It ends with hp and its m_lastRecover time, charm, clothRank and
 * xindongPoint. Code reading the per-round counts must not mix them with the refresh_ counts.
 */
using System;
using BaseUtil;

public class ReplayRespondChallengeResultReply : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int result;
    [ProtoBuf(Index = 2)]
    public LevelUpData level_up_data;
    [ProtoBuf(Index = 3)]
    public bool is_new_record;
    [ProtoBuf(Index = 4)]
    public int frind_point;        // 本局积累的友情点数量
    [ProtoBuf(Index = 5)]
    public int gold;        // 本局游戏累积金币数量
    [ProtoBuf(Index = 6)]
    public int exp;        // 本局游戏累积的经验数量
    [ProtoBuf(Index = 7)]
    public int refresh_friend_point;
    [ProtoBuf(Index = 8)]
    public int refresh_gold;
    [ProtoBuf(Index = 9)]
    public int refresh_exp;
    [ProtoBuf(Index = 10)]
    public time_t m_lastRecover;
    [ProtoBuf(Index = 11)]
    public int m_hp;
    [ProtoBuf(Index = 12)]
    public int charm;
    [ProtoBuf(Index = 13)]
    public int clothRank; // 穿着服装的星级
    [ProtoBuf(Index = 14)]
    public int xindongPoint;    // 新增 心动值
}
