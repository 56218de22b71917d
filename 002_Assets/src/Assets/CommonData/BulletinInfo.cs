/*
 * Announcement record: a numeric id, start and end times as time_t, and title, link and body text,
 * each tagged with a ProtoBuf index.
 */
using System;
using BaseUtil;


// 公告
public class BulletinInfo
{
	[ProtoBuf(Index=1)]
	public int id;
	
	[ProtoBuf(Index=2)]
	public time_t  start;		// 公告开始时间
	
	[ProtoBuf(Index=3)]
	public time_t  end;			// 公告截止时间

	[ProtoBuf(Index=4)]
    public string title;		// 公告标题
	
	[ProtoBuf(Index=5)]
    public string url;			// 公告链接
	
	[ProtoBuf(Index=6)]
    public string content;		// 公告内容
};
