/*
 * One shopping cart line: an item type and its count.
 */
using System;
using BaseUtil;


public class CartCommodity
{
    [ProtoBuf(Index = 1)]
    public int ItemType;
    [ProtoBuf(Index = 2)]
    public int Count;
}
