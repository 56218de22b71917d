/*
 * Shop commodity record that pairs an item id with on-shelf and off-shelf times, its promotion and
 * price lists, a new flag and a source type.
 */
using System;
using BaseUtil;
using System.Collections.Generic;


// 商品
public class Commodity
{
    // 商品对应的物品id
    [ProtoBuf(Index = 1)]
    public int item_type_id;

    // 商品上架时间
    [ProtoBuf(Index = 2)]
    public long onshelf_time;

    // 商品下架时间
    [ProtoBuf(Index = 3)]
    public long offshelf_time;

    // 商品所有活动信息
    [ProtoBuf(Index = 4)]
    public List<CommodityPromotion> promotion_list;

    // 商品所有价格
    [ProtoBuf(Index = 5)]
    public List<CommodityPrice> price_list;

    /// <summary>
    /// Indexes 6 and 7 follow the price list, so any new field needs an unused index.
    /// </summary>
    [ProtoBuf(Index = 6)]
    public bool isNew;

    [ProtoBuf(Index = 7)]
    public int sourceType;
}
