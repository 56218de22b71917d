/*
 * Holds two bag item flags and an int-keyed map of ItemPriceInfo entries, which carry no fields.
 */
using System;
using BaseUtil;
using System.Collections.Generic;

public class BagItemPriceInfo
{
	[ProtoBuf(Index=1)]
	public bool isNew;

	[ProtoBuf(Index=2)]
	public bool isSale;

	[ProtoBuf(Index=3)]
	public Dictionary<int, ItemPriceInfo> priceInfos;
}

public class ItemPriceInfo
{
}
