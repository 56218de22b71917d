/*
 * Defines the mail contract for friend, system and friend point mails plus activity notices.
 * Get... methods fetch lists, attachments and pop-up notices through callbacks, and Remove...
 * methods drop mails by kind. The ...Msg properties expose one result object per kind, with
 * MyMailPanelInfosMsg for the panel and MyNeedPopNoticeMsg for pop-up notices.
 */
using System.Collections.Generic;






/// <summary>
/// Removal methods come in pairs per mail kind: one takes a mailId and one clears all mails of that
/// kind. GetAllMailsPanelList's load_gift defaults to false, so callers must opt in to loading
/// gifts.
/// </summary>
public interface IMail
{
    //移除好友邮件，并且更新本地存储
    void RemoveFriendsMailsFromLocal(long mailId);

    //移除所有的好友邮件，并且更新本地存储
    void RemoveAllFriendMails();

    //移除系统邮件，并且更新本地存储
    void RemoveSystemMailsFromLocal(long mailId);

    //移除所有的系统邮件，并且更新本地存储
    void RemoveAllSystemMails();

    //一键操作积分邮件
    void RemoveFriendPointMailsFromLocal(long mailId);

    //一键操作所有积分邮件
    void RemoveAllFriendPointMails();

    //获取所有的邮件信息，包括：系统邮件，玩家邮件，积分礼包邮件
    MyFriendPointMailsMsgResult MyFriendPointMailsMsg { get; set; }

    //获取所有的邮件信息，包括：系统邮件，玩家邮件，积分礼包邮件
    MyFriendsMailsMsgResult MyFriendsMailsMsg { get; set; }

    //获取所有的邮件信息，包括：系统邮件，玩家邮件，积分礼包邮件
    MySystemMailMsgResult MySystemMailsMsg { get; set; }

    //获取所有的活动信息，包括：系统邮件，玩家邮件，积分礼包邮件
    MyNoticeMsgResult MyNoticesMsg { get; set; }

    //要显示在邮件Panel上的内容的结构体，包括系统邮件、好友邮件和积分礼包邮件
    MyMailPanelInfosResult MyMailPanelInfosMsg { get; set; }

    //需要显示浮动的公告
    NeedPopNoticeInfosResult MyNeedPopNoticeMsg { get; set; }

    //向服务器发送获取所有的邮件列表
    //load_gift：他人信息界面需要加载系统邮件中的礼物
    void GetAllMailsPanelList(MailType mail_type, OnRecvAllMailsPanelListCallback callback, object param, bool load_gift = false);

    //向服务器发送获取活动公告列表
    void GetActivityNoticesPanelList(OnRecvActivityNoticePanelListCallback callback, object param);

    //领取邮件首的附件
    void GetMailRewards(MailType type, List<long> mail_ids, OnRecvMailRewardsCallBack callback, object param);

    //向服务器发送获取需要弹出的公告列表
    void GetAllNeedPopNoticeList(OnRecvAllNeedPopNoticesCallBack callback, object param);
    
    //积分邮件
    void LoadFriendPointNew(OnRecvLoadFriendPointNewCallback callback, object param);
}
