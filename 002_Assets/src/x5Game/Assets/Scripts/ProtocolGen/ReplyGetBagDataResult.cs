/*
 * Reply with the bag contents: a result code, the item list, extra item templates, the current
 * avatar and the charm value.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyGetBagDataResult : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
	[ProtoBuf(Index=2)]
	public List<Item> itemList;
	[ProtoBuf(Index=3)]
	public List<ItemTemplate> itemTemplateList; /* 额外需要的物品品模板*/
	[ProtoBuf(Index=4)]
	public AvatarInfo avatar;
	[ProtoBuf(Index=5)]
	public int charm;
}
