/// <summary>
/// Takes title and contents from a NoticeItemMsg. A non-null PopingWindowinfo then replaces
/// contents and supplies type, assignDown, texture and link, which otherwise stay null or 0.
/// </summary>
public class PopNoticeItemUIInf
{
	public int noticeType;
	public string contents;
	public string assignDown;
	public string textureUrl;
	public string title;
	public string linkUrl;
	public PopNoticeItemUIInf(NoticeItemMsg msg)
	{
		title = msg.NoticeTitle;
		contents = msg.NoticeContent;
		if (msg.PopingWindowinfo != null)
		{
			noticeType = msg.PopingWindowinfo.noticeType;
			contents = msg.PopingWindowinfo.contents;
			assignDown = msg.PopingWindowinfo.assignDown;
			textureUrl = msg.PopingWindowinfo.textureUrl;
			linkUrl = msg.PopingWindowinfo.linkUrl;
		}
	}
}
