/*
 * Reply to mobile login, with 25 fields at indexes 1–25. It carries the session id and result
 * code, server time, an HTTP URL, client limits such as fps_min and fps_max, a GameServerInfo
 * list, update and version text, a new server address, and the account's uin, nickname, level and
 * head picture URL. MessageRegister's table gives it the id Reply_MobileLoginResult.
 */
using System.Collections.Generic;

public class CEventMobileLoginResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public long m_session_id;
	[BaseUtil.ProtoBuf(Index=2)]
	public int m_n_ret;
	[BaseUtil.ProtoBuf(Index=3)]
	public BaseUtil.time_t m_server_time;
	[BaseUtil.ProtoBuf(Index=4)]
	public string m_http_url;
	[BaseUtil.ProtoBuf(Index=5)]
	public int device_bias;
	[BaseUtil.ProtoBuf(Index=6)]
	public int m_server_version;
	[BaseUtil.ProtoBuf(Index=7)]
	public List<GameServerInfo> game_server_list;
	[BaseUtil.ProtoBuf(Index=8)]
	public int qq_vip;
	[BaseUtil.ProtoBuf(Index=9)]
	public string ret_desc;
	[BaseUtil.ProtoBuf(Index=10)]
	public string update_url;
	/// <summary>
	/// A plain string, kept apart from the typed game_server_list at index 7.
	/// </summary>
	[BaseUtil.ProtoBuf(Index=11)]
	public string server_list;
	[BaseUtil.ProtoBuf(Index=12)]
	public int fps_min;
	[BaseUtil.ProtoBuf(Index=13)]
	public int fps_max;
	[BaseUtil.ProtoBuf(Index=14)]
	public bool share_enable;
	[BaseUtil.ProtoBuf(Index=15)]
	public bool is_hd;
	[BaseUtil.ProtoBuf(Index=16)]
	public int msdk_error_code;
	[BaseUtil.ProtoBuf(Index=17)]
	public int midas_zone_id;
	[BaseUtil.ProtoBuf(Index=18)]
	public int wx_vip;
	[BaseUtil.ProtoBuf(Index=19)]
	public string versionUpDesc;
	[BaseUtil.ProtoBuf(Index=20)]
	public string new_server_ip;
	[BaseUtil.ProtoBuf(Index=21)]
	public int new_server_port;
	[BaseUtil.ProtoBuf(Index=22)]
	public long uin;
	[BaseUtil.ProtoBuf(Index=23)]
	public string nickname;
	[BaseUtil.ProtoBuf(Index=24)]
	public int roleLevel;
	[BaseUtil.ProtoBuf(Index=25)]
	public string headPicUrl;
}
