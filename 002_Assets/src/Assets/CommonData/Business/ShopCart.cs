/*
 * Shopping cart: a list of CartCommodity lines, each an item type with a count.
 */
using System;
using BaseUtil;
using System.Collections.Generic;

public class ShopCart
{
    [ProtoBuf(Index = 1)]
    public List<CartCommodity> CommodityList;
}
