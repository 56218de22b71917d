/*
 * One friend's login bonus entry: friend id, head image, nickname, weekly score, bonus type, sex,
 * level and cloth rank.
 */
using System;
using BaseUtil;


public class FriendLoginBonusInfo
{
	[ProtoBuf(Index = 1)]
	public long FriendId;
	[ProtoBuf(Index = 2)]
	public string HeadImage;
	[ProtoBuf(Index = 3)]
	public string NickName;
	[ProtoBuf(Index = 4)]
	public int WeekScore;
	[ProtoBuf(Index = 5)]
	public int BonusType;
	[ProtoBuf(Index = 6)]
	public int Sex;
	[ProtoBuf(Index = 7)]
	public int Level;
	[ProtoBuf(Index = 8)]
	public int ClothRank;
};
