/*
 * Role login reply with 34 fields at indexes 1–34. It carries a MobileCharInfo, default male and
 * female AvatarInfo, config and resource versions, several URLs and a service phone, network
 * limits, refresh times, lamp timings, trumpet limits, marriage and lover-notify data, and a
 * string list. Several names match LogicCommonInfo fields, such as need_combine_drawcall and
 * marriage_session_id. It is not in MessageRegister's table, so its id depends on a MessageDef
 * member that normalizes to replymobileroleloginresult.
 */
using System.Collections.Generic;

public class ReplyMobileRoleLoginResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int nRet;
	[BaseUtil.ProtoBuf(Index=2)]
	public MobileCharInfo result;
	[BaseUtil.ProtoBuf(Index=3)]
	public AvatarInfo male_info;
	[BaseUtil.ProtoBuf(Index=4)]
	public AvatarInfo female_info;
	[BaseUtil.ProtoBuf(Index=5)]
	public string main_adventure_name;
	[BaseUtil.ProtoBuf(Index=6)]
	public int config_version;
	[BaseUtil.ProtoBuf(Index=7)]
	public int resource_version;
	[BaseUtil.ProtoBuf(Index=8)]
	public string official_url;
	[BaseUtil.ProtoBuf(Index=9)]
	public string forum_url;
	[BaseUtil.ProtoBuf(Index=10)]
	public string protocol_url;
	[BaseUtil.ProtoBuf(Index=11)]
	public string service_phone;
	[BaseUtil.ProtoBuf(Index=12)]
	public string share_url;
	[BaseUtil.ProtoBuf(Index=13)]
	public int net_ot_limit;
	[BaseUtil.ProtoBuf(Index=14)]
	public int net_ping;
	[BaseUtil.ProtoBuf(Index=15)]
	public bool need_combine_drawcall;
	[BaseUtil.ProtoBuf(Index=16)]
	public int head_img_refresh_time;
	[BaseUtil.ProtoBuf(Index=17)]
	public int rank_refresh_time;
	[BaseUtil.ProtoBuf(Index=18)]
	public string msdk_message_link_url;
	[BaseUtil.ProtoBuf(Index=19)]
	public bool doSendChallengeOp;
	[BaseUtil.ProtoBuf(Index=20)]
	public int magic_lamp_rise;
	[BaseUtil.ProtoBuf(Index=21)]
	public int magic_lamp_hold;
	[BaseUtil.ProtoBuf(Index=22)]
	public string ser_protocol_url;
	[BaseUtil.ProtoBuf(Index=23)]
	public int magic_lamp_fade_out;
	/// <summary>
	/// Same name as LogicCommonInfo.BPT_END apart from case.
	/// </summary>
	[BaseUtil.ProtoBuf(Index=24)]
	public int bpt_end;
	[BaseUtil.ProtoBuf(Index=25)]
	public int magic_lamp_scroll_time;
	[BaseUtil.ProtoBuf(Index=26)]
	public int magic_lamp_free_time;
	[BaseUtil.ProtoBuf(Index=27)]
	public bool npc_active;
	[BaseUtil.ProtoBuf(Index=28)]
	public List<string> msg_list;
	[BaseUtil.ProtoBuf(Index=29)]
	public int trumpet_display_count;
	[BaseUtil.ProtoBuf(Index=30)]
	public bool Hidden_Marriage;
	[BaseUtil.ProtoBuf(Index=31)]
	public long marriage_session_id;
	[BaseUtil.ProtoBuf(Index=32)]
	public long add_lover_notify_mail_id;
	[BaseUtil.ProtoBuf(Index=33)]
	public string add_lover_notify_content;
	[BaseUtil.ProtoBuf(Index=34)]
	public int trumpet_max_characters;
}
