/// <summary>
/// UI record copied from a NoticeItemMsg. PopingWindowinfo is the message's own object, not a copy,
/// and can be null.
/// </summary>
public class NoticeItemUIInf
{
	public long NoticeId;
	public string NoticeTitle;
	public string NoticeContent;
	public int IsNeedLoginPop;
	public PopingNoticeMsg PopingWindowinfo;
	public NoticeItemUIInf(NoticeItemMsg msg)
	{
		NoticeId = msg.NoticeId;
		NoticeTitle = msg.NoticeTitle;
		NoticeContent = msg.NoticeContent;
		IsNeedLoginPop = msg.IsNeedLoginPop;
		PopingWindowinfo = msg.PopingWindowinfo;
	}
}
