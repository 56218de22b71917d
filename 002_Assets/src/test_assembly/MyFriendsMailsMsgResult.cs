/*
 * Wraps the list of friends' mails as MailItemUIInf rows.
 */
using System.Collections.Generic;

public class MyFriendsMailsMsgResult
{
	public List<MailItemUIInf> mFriendsMailMsgInfos;
}
