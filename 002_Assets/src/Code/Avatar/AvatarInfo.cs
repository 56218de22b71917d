/*
 * Avatar appearance data. The BodyPartPos enum numbers each wearable slot, and AvatarInfo carries
 * sex, worn items, rank, and level and star per item. ToDressMap files each worn ItemTemplate
 * under a slot derived from its class type. ToBodyPartDataMap then expands that map into one
 * BodyPartData per slot from 0 to BPT_END, using GetBodyPartRes for the names, and FashionSlot
 * chains the two.
 */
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
		/// <summary>
		/// BPT_END shares the value 20 with BPT_Reserve3, so a loop up to and including BPT_END
		/// covers 21 slots.
		/// </summary>
		BPT_END			= 20,

		// 角色换装(TianTianActor)使用的部位名
		BODY_HEAD		= BPT_Face,			//头部模板
		BODY_HAT		= BPT_Head,			//帽子
		BODY_UPPER		= BPT_Upperbody,	//上衣
		BODY_BACK		= BPT_Pants,		//下装
		BODY_SHOE		= BPT_Shoe,
		BODY_SOCK		= BPT_Anklets,		//袜子
		BODY_CAPE		= BPT_Wing,			//披风
		BODY_OVERALL	= BPT_Reserve1,		//套装
		/// <summary>
		/// BODY_ALL is 21, one past BPT_END, which matches TIANTIAN_BODYPART_COUNTS below.
		/// </summary>
		BODY_ALL		= 21,				//全身
	}

	public const int BODY_HEAD = (int)BodyPartPos.BODY_HEAD;
	public const int BODY_HAT = (int)BodyPartPos.BODY_HAT;
	public const int BODY_UPPER = (int)BodyPartPos.BODY_UPPER;
	public const int BODY_BACK = (int)BodyPartPos.BODY_BACK;
	public const int BODY_SHOE = (int)BodyPartPos.BODY_SHOE;
	public const int BODY_SOCK = (int)BodyPartPos.BODY_SOCK;
	public const int BODY_CAPE = (int)BodyPartPos.BODY_CAPE;
	public const int BODY_OVERALL = (int)BodyPartPos.BODY_OVERALL;

	// 部位数, 也用作整套换装的编号
	public const int TIANTIAN_BODYPART_COUNTS = (int)BodyPartPos.BPT_END + 1;

	// 体型: 性别 胖瘦 头部模板
	public struct Shape
	{
		public int SexV0;
		public int FatV1;
		public int ImpTmpID2;
	}

	/// <summary>
	/// Because this value is 0, BodyPartInfo below starts as an empty list.
	/// </summary>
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

	// 以下不在协议中
	public int KnifeMisc;
	public int HairMisc;
	public int PonyTailMisc;
	public int mChacType;							// 职业, CHAC_TYPE

	public Shape ShapeType
	{
		get { return new Shape { SexV0 = Sex }; }
	}

	public LegendaryClothSoundMap GetSoundEffect()
	{
		return null;
	}

	// 各部位穿戴的部件
	public Dictionary<int, BodyPartData> FashionSlot
	{
		// Each read rebuilds both dictionaries, so cache the result when reading several slots.
		get { return ToBodyPartDataMap(ToDressMap()); }
	}

	// 部位 -> 穿戴的物品
	public Dictionary<int, ItemTemplate> ToDressMap()
	{
		Dictionary<int, ItemTemplate> dress = new Dictionary<int, ItemTemplate>();
		foreach (ItemTemplate item in item_info)
		{
			// An item overwrites any earlier item with the same slot, so the last such item in
			// item_info wins.
			dress[UIItem.ITEMCLASS_TO_POSITION(item.class_type)] = item;
		}
		return dress;
	}

	// 每个部位 -> 该部位物品的部件 (没有物品或物品没有该部位的部件时 bpt_name 为"")
	public static Dictionary<int, BodyPartData> ToBodyPartDataMap(Dictionary<int, ItemTemplate> dress)
	{
		Dictionary<int, BodyPartData> datas = new Dictionary<int, BodyPartData>();
		// The loop runs pos from 0 to 20 inclusive and gives 21 entries; any key in dress outside
		// that range is ignored.
		for (int pos = 0; pos <= (int)BodyPartPos.BPT_END; ++pos)
		{
			BodyPartData data = new BodyPartData();
			data.type = pos;
			data.bpt_name = "";
			ItemTemplate item;
			if (dress.TryGetValue(pos, out item))
			{
				// Example: an item at slot 2 sets bpt_id to its type_id, and bpt_name becomes the
				// name of its first slot-2 BodyPart, or "" if it has none.
				data.bpt_id = item.type_id;
				item.GetBodyPartRes(pos, out data.bpt_name, out data.bundle_name, out data.action_name);
			}
			datas[pos] = data;
		}
		return datas;
	}
}
