/*
 * Reply to equipping an item, with a result code, the updated avatar info, charm and the resulting
 * cloth rank.
 */
using System;
using BaseUtil;

public class Reply_ItemEquipResult : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
	[ProtoBuf(Index=2)]
	public AvatarInfo Avatar_Info;
	[ProtoBuf(Index=3)]
	public int charm;
	[ProtoBuf(Index=4)]
	public int clothRank; // 装备了服饰后返回服装星级
}
