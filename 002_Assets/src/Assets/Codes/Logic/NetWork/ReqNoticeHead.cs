/*
 * Declares LevelUpData, a serializable record of a level-up flag, the current level, a RewardInfo
 * list and charm.
 */
using System;
using System.Collections.Generic;

public class LevelUpData
{
    [BaseUtil.ProtoBuf(Index=1)]
    public bool is_level_up;
    [BaseUtil.ProtoBuf(Index=2)]
    public int cur_level;
    [BaseUtil.ProtoBuf(Index=3)]
    public List<RewardInfo> reward_list;
    [BaseUtil.ProtoBuf(Index=4)]
    public int charm;
}
