/*
 * Wraps a list of NoticeItemUIInf rows for the notice view.
 */
using System.Collections.Generic;

public class MyNoticeMsgResult
{
	public List<NoticeItemUIInf> mNoticeMsgInfos;
}
