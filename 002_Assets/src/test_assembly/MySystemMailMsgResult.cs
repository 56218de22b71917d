/*
 * Wraps the list of system mails as MailItemUIInf rows.
 */
using System.Collections.Generic;

public class MySystemMailMsgResult
{
	public List<MailItemUIInf> mSystemMailMsgInfos;
}
