/*
 * Owned item record: type id, permanence flag, durability, count, and upgrade state such as level,
 * star, rank and promotion time.
 */
using BaseUtil;

public class Item
{
    [ProtoBuf(Index = 1)]
    public int type_id;
    [ProtoBuf(Index = 2)]
    public bool is_forever;
    [ProtoBuf(Index = 3)]
    public long durability;
    [ProtoBuf(Index = 4)]
    public int count;

    // 当物品id为极光球时设置,值为极光球等级
    [ProtoBuf(Index = 5)]
    public long pstid;

    // 对应的商品是否存在
    [ProtoBuf(Index = 6)]
    public bool haveCommodity;

    // 以下字段只有货币升级物品才能赋值
    //filed item  is curreny, comming module use
    [ProtoBuf(Index = 7)]
    public int level;

    [ProtoBuf(Index = 8)]
    public int star;

    [ProtoBuf(Index = 9)]
    public time_t promote_time;

    [ProtoBuf(Index = 10)]
    public int rank;

    [ProtoBuf(Index = 11)]
    public int rank_level;

    /// <summary>
    /// Index 12 is the highest tag in use, so a new field takes 13 or above.
    /// </summary>
    [ProtoBuf(Index = 12)]
    public bool isNextCoupleClothEffUp;
}
