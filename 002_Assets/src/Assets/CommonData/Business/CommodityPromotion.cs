using System;
using BaseUtil;


// 商品活动
public class CommodityPromotion
{
    // 活动类型 
    [ProtoBuf(Index = 1)]
    public int type;

    // 折扣方式 百分比
    [ProtoBuf(Index = 2)]
    public int value;

    // 活动开始时间
    [ProtoBuf(Index = 3)]
    public long start_time;

    // 活动结束时间
    [ProtoBuf(Index = 4)]
    public long end_time;
}
