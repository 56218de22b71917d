using System;
using BaseUtil;


// 邀请列表中的玩家信息
public class MobilePlayerInvitePartnerInfo {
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

	// 下一次邀请需要的确认方式
    /// <summary>
    /// #define CST_DIAMOND 1 		(钻石)
    /// #define CST_VOUCHER 2 		(赠点)
    /// #define CST_FREE 3 		(免费)
    /// #define CST_CD 4 			(CD时间)
    /// #define CST_ADD_FRIEND 5 	(加为好友)
    /// </summary>
	[ProtoBuf(Index=9)]
	public int cost_type;

	// 需要的费用
	// 当cost_type = 1时  表示消耗的钻石
	// 当cost_type = 2时  表示消耗的赠点
	// 当cost_type = 3时  此项没意义
	// 当cost_type = 4时  此项没意义
	// 当cost_type = 5时  此项为好友的等级限制（0: 无限制， >0 为限制等级
	[ProtoBuf(Index=10)]
	public int cost_value;

	// 可以邀请的时间
	[ProtoBuf(Index=11)]
	public time_t cd_end_time;

	// 当前邀请的次数
	[ProtoBuf(Index=12)]
	public int invite_count;

	/// <summary>
	/// Values 0 to 3 are the contact kinds in the trailing comment. This class has no avatar field,
	/// so from cost_type on its indices differ from MobilePlayerSimpleInfo. Do not copy numbers
	/// between the two.
	/// </summary>
	[ProtoBuf(Index = 13)]
	public int FdContactType;//0新浪1腾讯2QQ3微信
}
