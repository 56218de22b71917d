// 物品的公共数据
public static class ItemData
{
    // 服装星级(1-5星)的图标名
    public static readonly string[] CLOTH_RANK_SPRITE = { "ClothRank1", "ClothRank2", "ClothRank3", "ClothRank4", "ClothRank5" };
}
