using System;
using BaseUtil;

// 开始冒险需要的信息
public class StartAdventureCostInfo {
	// 当前开启冒险的玩家数量
	[ProtoBuf(Index=1)]
	public int limit;

    /// <summary>
    /// #define CST_DIAMOND 1 		(钻石)
    /// #define CST_VOUCHER 2 		(赠点)
    /// #define CST_FREE 3 		(免费)
    /// #define CST_CD 4 			(CD时间)
    /// #define CST_ADD_FRIEND 5 	(加为好友)
    /// </summary>
	[ProtoBuf(Index=2)]
	public int cost_type;

	/// <summary>
	/// Read together with cost_type. Its unit follows the selected cost kind.
	/// </summary>
	[ProtoBuf(Index=3)]
	public int cost_value;
}
