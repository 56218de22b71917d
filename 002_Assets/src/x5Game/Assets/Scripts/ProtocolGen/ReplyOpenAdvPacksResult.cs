/*
 * Reply to opening adventure packs. It holds a result code and the rewards granted. It then
 * returns refreshed game money, stamina with its last recovery time and recovery speed, and the
 * diamond count. Field for field, with the same Index values, it matches ReplyOpenRankPacksResult.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyOpenAdvPacksResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int Result;
    [ProtoBuf(Index = 2)]
    public List<RewardInfo> reward_list;
    [ProtoBuf(Index = 3)]
    public int gameMoney;
    [ProtoBuf(Index = 4)]
    public int stamina;            // 恢复体力
    [ProtoBuf(Index = 5)]
    public time_t stamina_last_recover;            // 上次计算时间
    [ProtoBuf(Index = 6)]
    public int hpRecoverSpeed;
    [ProtoBuf(Index = 7)]
    public int Diamond;             // 钻石数 
}
