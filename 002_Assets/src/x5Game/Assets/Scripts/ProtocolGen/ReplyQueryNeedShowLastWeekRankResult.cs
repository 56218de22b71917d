/*
 * Reply with two flags saying whether last week's XuanDong and WuDong rankings should be shown.
 */
using System;
using BaseUtil;

public class ReplyQueryNeedShowLastWeekRankResult : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public bool IsNeedShowXuanDong;
	[ProtoBuf(Index=2)]
	public bool IsNeedShowWuDong;
}
