using System;
using BaseUtil;

// 玩家简要信息
public class MobilePlayerSimpleInfo {
	// 玩家accid
	[ProtoBuf(Index=1)]
	public long accid;

	// 等级
	[ProtoBuf(Index=2)]
	public int level;

	// 魅力(分数)
	[ProtoBuf(Index=3)]
	public int charm;

	// 时装等级
	[ProtoBuf(Index=4)]
	public int dress_rank;

	// 玩家昵称
	[ProtoBuf(Index=5)]
	public string name;

	// 玩家头像url
	[ProtoBuf(Index=6)]
	public string head_img;

	// 是否是好友
	[ProtoBuf(Index=7)]
	public bool is_friend;

	// 是否已被邀请
	[ProtoBuf(Index=8)]
	public bool is_invited;

	// 头像形象
	[ProtoBuf(Index=9)]
	public AvatarInfo avatar;

	// 下一次邀请需要的确认方式
    /// <summary>
    /// #define CST_DIAMOND 1 		(钻石)
    /// #define CST_VOUCHER 2 		(赠点)
    /// #define CST_FREE 3 		(免费)
    /// #define CST_CD 4 			(CD时间)
    /// #define CST_ADD_FRIEND 5 	(加为好友)
    /// </summary>
	[ProtoBuf(Index=10)]
	public int cost_type;

	// 需要的费用
	// cost_type == CST_DIAMOND : 钻石数
	// cost_type == CST_VOUCHER : 赠点数
	// cost_type == CST_FREE : 无 
	// cost_type == CST_CD : 可以邀请的时间
	// cost_type == CST_ADD_FRIEND : 可以邀请的时间
	[ProtoBuf(Index=11)]
	public int cost_value;

	// 可以邀请的时间
	[ProtoBuf(Index=12)]
	public time_t cd_end_time;

	// 邀请次数
	[ProtoBuf(Index=13)]
	public int invite_count;
}
