/// <summary>
/// Panel counts copied one to one from a MailPanelMsg: friend and system mail counts, the
/// new-notice flag, stamina, gold, diamond and friendship point totals, and FsPointMailNum.
/// </summary>
public class MailPanelInfo
{
	public int FriendsMailCount;
	public int isNewNotice;
	public int SysTemMailCounts;
	public int staminaCounts;
	public int GoldCounts;
	public int DiamondsCounts;
	public int FriendshipPoint;
	public int FsPointMailNum;
	public MailPanelInfo(MailPanelMsg msg)
	{
		FriendsMailCount = msg.FriendsMailCount;
		isNewNotice = msg.isNewNotice;
		SysTemMailCounts = msg.SysTemMailCounts;
		staminaCounts = msg.staminaCounts;
		GoldCounts = msg.GoldCounts;
		DiamondsCounts = msg.DiamondsCounts;
		FriendshipPoint = msg.FriendshipPoint;
		FsPointMailNum = msg.FsPointMailNum;
	}
}
