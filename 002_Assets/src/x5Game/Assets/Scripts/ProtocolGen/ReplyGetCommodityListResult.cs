/*
 * Reply with a commodity list, the item templates sent with it, a result code and a totalNum
 * count.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyGetCommodityListResult : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
	[ProtoBuf(Index=2)]
	public List<Commodity> itemList;
	[ProtoBuf(Index=3)]
	public List<ItemTemplate> itemTemplateList;
	[ProtoBuf(Index=4)]
	public int totalNum;
}
