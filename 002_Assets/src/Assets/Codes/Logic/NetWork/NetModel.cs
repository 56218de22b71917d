/*
 * Declares the item-upgrade records. RareBptData is filled locally in two steps:
 * FillNormalClothData copies identity, rank and level from an Item and its ItemTemplate, then
 * FillNormalClothNextLevelData looks up the entry one level above cur_bpt_level, so it has to run
 * after the first call. ItemStarInfo nests an ItemBreakData and a list of ItemLevelInfo.
 */
using System;
using System.Collections.Generic;

public class RareBptData
{
    public int id;
    public string name;
    public string icon_url;
    public bool can_grow_up;
    public ItemRank rank;
    public int star_level;
    public int cur_min_level;
    public int cur_max_level;
    public int cur_bpt_level;
    public string attributes;
    public RareBptState bpt_state;
    public CurrencyType operation_currency_type;
    public int operation_consume;
    public CurrencyType accel_type;
    public int accel_price;
    public int break_through_time;
    public int break_through_left_time;
    public int upRequired_lover_level;
    public bool isNextCoupleClothEffUp;
    public bool haveCommodity;
    public DateTime expirationTime;
    public bool isLastForever;
    public DressItemType type;
    public List<BodyPart> body_part_list;
    public ItemTemplate ItemInfo;
    public bool isMaxLevel;

    // 普通服装: 按品阶和品阶等级升级
    public void FillNormalClothData(Item item, ItemTemplate template)
    {
        // Only fields assigned here or in FillNormalClothNextLevelData are set; star_level,
        // cur_min_level, bpt_state, the accel and break-through fields, expirationTime and type
        // keep their earlier values.
        id = item.type_id;
        haveCommodity = item.haveCommodity;
        isNextCoupleClothEffUp = item.isNextCoupleClothEffUp;
        isLastForever = item.is_forever;
        rank = (ItemRank)item.rank;
        cur_bpt_level = item.rank_level;
        name = template.name;
        icon_url = template.icon_file;
        // body_part_list takes the template's own List instance, so edits made through this object
        // also change the template's list.
        body_part_list = template.body_part_list;
        ItemInfo = template;
        cur_max_level = template.curr_rank_max_level;
    }

    // 下一级的花费和介绍; 没有下一级时为满级
    public void FillNormalClothNextLevelData(ItemTemplate template)
    {
        // With cur_bpt_level 3, Find returns the first entry whose level is 4, so among duplicate
        // level entries the earliest one wins; a null next_level_info is treated the same as no
        // match.
        ItemLevelInfo next = template.next_level_info != null ? template.next_level_info.Find(l => l.level == cur_bpt_level + 1) : null;
        isMaxLevel = next == null;
        can_grow_up = next != null;
        // On this early return the cost, currency and attributes fields are not cleared and keep
        // whatever a previous fill put there.
        if (next == null)
            return;
        operation_currency_type = (CurrencyType)next.level_up_price_type;
        operation_consume = next.level_up_price;
        attributes = next.introduction;
    }
}

public class ItemBreakData
{
    [BaseUtil.ProtoBuf(Index=1)]
    public int break_price_type;
    [BaseUtil.ProtoBuf(Index=2)]
    public int break_price;
    [BaseUtil.ProtoBuf(Index=3)]
    public int break_time;
    [BaseUtil.ProtoBuf(Index=4)]
    public int accelerate_price_type;
    [BaseUtil.ProtoBuf(Index=5)]
    public int accelerate_price;
    [BaseUtil.ProtoBuf(Index=6)]
    public string icon_file;
    [BaseUtil.ProtoBuf(Index=7)]
    public List<BodyPart> body_parts_list;
}

public class ItemLevelInfo
{
    [BaseUtil.ProtoBuf(Index=1)]
    public int level;
    [BaseUtil.ProtoBuf(Index=2)]
    public int level_up_price_type;
    [BaseUtil.ProtoBuf(Index=3)]
    public int level_up_price;
    [BaseUtil.ProtoBuf(Index=4)]
    public int charm;
    [BaseUtil.ProtoBuf(Index=5)]
    public string introduction;
    [BaseUtil.ProtoBuf(Index=6)]
    public List<InGameEffectData> ingame_eff_list;
}

public class ItemStarInfo
{
    [BaseUtil.ProtoBuf(Index=1)]
    public int star_rate;
    [BaseUtil.ProtoBuf(Index=2)]
    public ItemBreakData break_data;
    [BaseUtil.ProtoBuf(Index=3)]
    public List<ItemLevelInfo> level_list;
}

public enum CurrencyType
{
}

public enum DressItemType
{
}
