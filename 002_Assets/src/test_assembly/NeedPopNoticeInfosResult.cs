/*
 * Wraps a list of PopNoticeItemUIInf rows for popups.
 */
using System.Collections.Generic;

public class NeedPopNoticeInfosResult
{
	public List<PopNoticeItemUIInf> mPopNoticeMsgInfos;
}
