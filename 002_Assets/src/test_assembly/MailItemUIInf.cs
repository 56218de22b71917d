/// <summary>
/// UI record copied from a MailItemMsg. PlayerSex and MailItemType become Gender and MailType by
/// cast, and MailTime takes the message's mailReceiveTime. Any int casts without error, even one
/// with no named member.
/// </summary>
public class MailItemUIInf
{
	public long MailMsgId;
	public string PlayerName;
	public Gender PlayerSex;
	public string HeadImage;
	public long PlayerId;
	public string MailContent;
	public string MailGiftsIconName;
	public BaseUtil.time_t MailTime;
	public int MailGiftsCounts;
	public MailType MailMsgType;
	public int MailRewardType;
	public int FdContactType;
	public MailItemUIInf(MailItemMsg msg)
	{
		MailMsgId = msg.MailMsgId;
		PlayerName = msg.PlayerName;
		PlayerSex = (Gender)msg.PlayerSex;
		HeadImage = msg.HeadImage;
		PlayerId = msg.PlayerId;
		MailContent = msg.MailContent;
		MailGiftsIconName = msg.MailGiftsIconName;
		MailTime = msg.mailReceiveTime;
		MailGiftsCounts = msg.MailGiftsCounts;
		MailMsgType = (MailType)msg.MailItemType;
		MailRewardType = msg.MailRewardType;
		FdContactType = msg.FdContactType;
	}
}
