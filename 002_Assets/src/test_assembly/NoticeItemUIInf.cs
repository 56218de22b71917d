public class NoticeItemUIInf
{
	public long NoticeId;
	public string NoticeTitle;
	public string NoticeContent;
	public int IsNeedLoginPop;
	public PopingNoticeMsg PopingWindowinfo;
	public NoticeItemUIInf(NoticeItemMsg msg)
	{
	}
}
