/*
 * Reply to an invite partner query. It holds a result code, a page of player entries with
 * cur_page_id and total_pages, and a tips string. It also carries two cost lists, one for cooldown
 * invites and one for normal invites, plus the invite_cd value.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyQueryInvitePartner : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
	[ProtoBuf(Index=2)]
	public List<MobilePlayerInvitePartnerInfo> playerList;
	[ProtoBuf(Index=3)]
	public string tips;
	[ProtoBuf(Index=4)]
	public int cur_page_id;
	[ProtoBuf(Index=5)]
	public int total_pages;
    [ProtoBuf(Index = 6)]
    public List<InvitePartnerCostInfo> invite_cd_cost;
    [ProtoBuf(Index = 7)]
    public List<InvitePartnerCostInfo> invite_normal_cost;
    [ProtoBuf(Index = 8)]
    public int invite_cd;
}
