/*
 * Pop-up notice record with an int notice type, content and acknowledgement texts, and texture and
 * link URL strings. NoticeItemMsg nests it.
 */
using CSProtocol;
using System;
using BaseUtil;

public class PopingNoticeMsg
{
    [BaseUtil.ProtoBuf(Index = 1)]
    public int noticeType;

    [BaseUtil.ProtoBuf(Index = 2)]
    public string contents;
	//知悉
    [BaseUtil.ProtoBuf(Index = 3)]
    public string assignDown;

    [BaseUtil.ProtoBuf(Index = 4)]
    public string textureUrl;

    [BaseUtil.ProtoBuf(Index = 5)]
    public string linkUrl;
}
