using System.Collections.Generic;
using System;
using BaseUtil;

public class AvatarItemInfo
{
    [ProtoBuf(Index = 1)]
    public int level;

    [ProtoBuf(Index = 2)]
    public int star;
}

public class AvatarInfo
{
	public enum BodyPartPos : int
	{
		BPT_Invalid		= -1,
		BPT_Hair		= 0,
		BPT_Wing		= 1,
		BPT_Upperbody	= 2,
		BPT_Pants		= 3,
		BPT_Shoe		= 4,
		BPT_Face		= 5,
		BPT_Head		= 6,
		BPT_Anklets		= 7,
		BPT_RightHand	= 8,
		BPT_FaceGear	= 9,
		BPT_LeftHand	= 10,
		BPT_RightWrist	= 11,
		BPT_Tail		= 12,
		BPT_LeftWrist	= 13,
		BPT_Earring		= 14,    //耳环
		BPT_NeckLace	= 15,    //项链
		BPT_Bracelet	= 16,    //手镯
		BPT_ChestBadger	= 17,    //胸前徽章

		BPT_Reserve1	= 18,
		BPT_Reserve2	= 19,
		BPT_Reserve3	= 20,
		BPT_END			= 20
	}

	public static int MAX_BODYPART_NUM = 0;

	[ProtoBuf(Index = 1)]
	public int Sex;
	[ProtoBuf(Index = 2)]
	public List<int> BodyPartInfo = new List<int>(new int[MAX_BODYPART_NUM]);
	[ProtoBuf(Index = 3)]
	public List<ItemTemplate> item_info = new List<ItemTemplate>();
	[ProtoBuf(Index = 4)]
	public int Rank;
	[ProtoBuf(Index = 5)]
	public int RankScore;
	[ProtoBuf(Index = 6)]
	public Dictionary<int, AvatarItemInfo> AvatarItemInfoMap = new Dictionary<int, AvatarItemInfo>();
}
