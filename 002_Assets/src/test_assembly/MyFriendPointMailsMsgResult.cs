/*
 * Wraps the list of friend point mails as MailItemUIInf rows.
 */
using System.Collections.Generic;

public class MyFriendPointMailsMsgResult
{
	public List<MailItemUIInf> mFriendPointMailMsgInfos;
}
