/// <summary>
/// Holds client-wide settings: URLs, device data, refresh times, display limits, test-account
/// values and default avatars. Many names match login reply fields, such as need_combine_drawcall,
/// trumpet_display_count and marriage_session_id. The constructor is private, so only the class
/// itself can create an instance; the private static sIns field holds a LogicCommonInfo.
/// </summary>
internal class LogicCommonInfo
{
	private static LogicCommonInfo sIns;
	public int ResourceVersion;
	public AvatarInfo DefaultMaleAvatar;
	public AvatarInfo DefaultFemaleAvatar;
	public string HttpUrl;
	public string ShareUrl;
	public string DeviceInfo;
	public int DeviceBias;
	public int InternetType;
	public string LoginMainAdvName;
	public bool ShareEnabled;
	public string OfficialUrl;
	public string ForumUrl;
	public string ProtocolUrl;
	public string SerProtocolUrl;
	public string ServicePhone;
	public bool IsHD;
	public bool need_combine_drawcall;
	public int head_img_refresh_time;
	public int rank_refresh_time;
	public int shop_refresh_time;
	public int world_match_refresh_time;
	public bool isDiamondBuyEnabled;
	public bool isTestShare;
	public bool doSendChallengeOp;
	public int fpsThreshold;
	public uint AntiCheatKey;
	public int BPT_END;
	public int trumpet_display_count;
	public int trumpet_max_characters;
	public long add_lover_notify_mail_id;
	public string add_lover_notify_content;
	public bool need_show_hide_marriage_info;
	public long marriage_session_id;
	public bool IsBounced;
	public long TestAccountID;
	public string TestServerIP;
	private LogicCommonInfo()
	{
	}
}
