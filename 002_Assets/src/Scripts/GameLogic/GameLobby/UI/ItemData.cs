// 物品的公共数据
public static class ItemData
{
    // 服装星级(1-5星)的图标名
    public static readonly string[] CLOTH_RANK_SPRITE = { "ClothRank1", "ClothRank2", "ClothRank3", "ClothRank4", "ClothRank5" };

    // 奖励类型(RewardType)的图标名与名字, 按类型值取
    public static readonly string[] REWARD_SPRITE = { "", "RewardHP", "RewardGold", "RewardDiamond", "RewardItem", "RewardProp", "RewardFSPoint", "RewardPack", "RewardCham" };
    /// <summary>
    /// Must stay index-aligned with REWARD_SPRITE, where entry 0 is empty; e.g. a reward type value
    /// of 2 picks the third entry of each array.
    /// </summary>
    public static readonly string[] REWARD_NAME = { "", "体力", "金币", "钻石", "物品", "道具", "友情点", "礼包", "魅力值" };
}
