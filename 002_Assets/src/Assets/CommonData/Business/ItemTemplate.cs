/*
 * Static description of an item: its type, class and subtype, gender limit, display text,
 * body-part list, effect list, quality data, and star, level and rank progression. The two
 * GetBodyPartRes overloads look up body_part_list by position type and return resource names
 * through out parameters. AvatarInfo.ToBodyPartDataMap calls the four-output overload once for
 * each position.
 */
using System;
using BaseUtil;
using System.Collections.Generic;


// 物品模版
public class ItemTemplate
{
    // 物品类型
    [ProtoBuf(Index = 1)]
    public int type_id;

    // 物品分类
    [ProtoBuf(Index = 2)]
    public int class_type;

    // 物品子类
    [ProtoBuf(Index = 3)]
    public int sub_type;

    // 使用限制
    [ProtoBuf(Index = 4)]
    public int gender;

    // 名称
    [ProtoBuf(Index = 5)]
    public string name;

    // 图标文件
    [ProtoBuf(Index = 6)]
    public string icon_file;

    // 介绍
    [ProtoBuf(Index = 7)]
    public string introduction;

    // 物品可装备位置
    [ProtoBuf(Index = 8)]
    public List<BodyPart> body_part_list;

    // 物品所有可用效果加成 [索引为InGameEffectData.EffectSource枚举 *用int类型避免编译不过，按接口取值]
    [ProtoBuf(Index = 9)]
    public List<InGameEffectData> item_power_list;

    // 物品品阶
    [ProtoBuf(Index = 10)]
    public int quality_rank;

    // 物品附加分数
    [ProtoBuf(Index = 11)]
    public int quality_score;

    // 魅力
    [ProtoBuf(Index = 12)]
    public int charm;

    // 是否限定服装
    [ProtoBuf(Index = 13)]
    public bool is_rare_dress;

    // 突破数据 
    [ProtoBuf(Index = 14)]
    public List<ItemBreakData> next_break_data;

    // 等级数据
    [ProtoBuf(Index = 15)]
    public List<ItemLevelInfo> next_level_info;

    // 当前星级
    [ProtoBuf(Index = 16)]
    public int cur_star;

    // 当前等级
    [ProtoBuf(Index = 17)]
    public int cur_level;

    // 下一星级的最大等级
    [ProtoBuf(Index = 18)]
    public int max_star_level;

    // 最高星级
    [ProtoBuf(Index = 19)]
    public int max_star;

    // 最低星级的最大等级
    [ProtoBuf(Index = 20)]
    public int min_star_level;

    // 升阶数据
    [ProtoBuf(Index = 21)]
    public List<DressUpgradeLevelInfo> next_upgrade_level;

    // 当前品阶
    [ProtoBuf(Index = 22)] 
    public int curr_rank;

    // 当前品阶等级
    [ProtoBuf(Index = 23)]
    public int curr_rank_level;

    [ProtoBuf(Index = 24)]
    public int curr_rank_max_level;

    [ProtoBuf(Index = 25)]
    public int next_rank_max_level;

    [ProtoBuf(Index = 26)]
    public int relative_love_dress;

    [ProtoBuf(Index = 27)]
    public string tips_love_dress;

    /// <summary>
    /// Scans body_part_list in order and returns the first entry whose type equals bpt_pos. With no
    /// match, both outputs stay empty strings; for example, a shoe-only item asked for the hair
    /// slot yields "" and "".
    /// </summary>
    public void GetBodyPartRes(int bpt_pos, out string bpt_name, out string bundle_name)
    {
        // Both outputs are set before the loop because C# requires every out parameter to be
        // assigned on each return path, including the no-match path.
        bpt_name = "";
        bundle_name = "";

        // body_part_list must not be null, because foreach over a null list throws
        // NullReferenceException.
        foreach (var bp in body_part_list)
        {
            if (bp.type == bpt_pos)
            {
                bpt_name = bp.bpt_name;
                bundle_name = bp.bundle_name;
                return;
            }
        }
    }

    /// <summary>
    /// Does the same lookup as the overload above and also returns the entry's action_name;
    /// ToBodyPartDataMap relies on this overload.
    /// </summary>
    public void GetBodyPartRes(int bpt_pos, out string bpt_name, out string bundle_name, out string action_name)
    {
        bpt_name = "";
        bundle_name = "";
        action_name = "";

        foreach (var bp in body_part_list)
        {
            if (bp.type == bpt_pos)
            {
                bpt_name = bp.bpt_name;
                bundle_name = bp.bundle_name;
                action_name = bp.action_name;
                return;
            }
        }
    }
}

public class DressUpgradeLevelInfo
{
}
