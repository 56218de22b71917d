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
	}
}
