using System;
using BaseUtil;


// 商品价格
public class CommodityPrice
{
    // 购买数量
    [ProtoBuf(Index = 1)]
    public int count;

    // 货币类型
    [ProtoBuf(Index = 2)]
    public int currency_type;

    // 总需货币数
    [ProtoBuf(Index = 3)]
    public int price;
}
