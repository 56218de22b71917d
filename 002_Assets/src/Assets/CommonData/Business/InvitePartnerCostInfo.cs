/*
 * Cost to invite someone: charm, a cost type and a cost value.
 */
using System;
using BaseUtil;

// 邀请他人消耗信息
public class InvitePartnerCostInfo {
	[ProtoBuf(Index=1)]
	public int charm;
	[ProtoBuf(Index=2)]
	public int cost_type;
	[ProtoBuf(Index=3)]
	public int cost_value;
};
