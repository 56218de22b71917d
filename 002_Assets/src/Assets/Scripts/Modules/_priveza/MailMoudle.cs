using System.Collections.Generic;
using BaseUtil;

public class MailMoudle : GameModule, IMail
{
    private MyFriendPointMailsMsgResult mMyFriendPointMailsMsg;
    private MyFriendsMailsMsgResult mMyFriendsMailsMsg;
    private MySystemMailMsgResult mMySystemMailsMsg;
    private MyNoticeMsgResult mNoticesMsg;
    private MyMailPanelInfosResult mMailPanelInfosMsg;
    private NeedPopNoticeInfosResult mNeedPopNoticesMsg;

    public override void UpdateModule() { }

    #region friendpoint mail  
    public MyFriendPointMailsMsgResult MyFriendPointMailsMsg
    {
        get { return mMyFriendPointMailsMsg; }
        set { mMyFriendPointMailsMsg = value; }
    }

    public void RemoveFriendPointMailsFromLocal(long mailId)
    {

    }

    /// <summary>
    /// 移除全部好友邮件
    /// </summary>
    public void RemoveAllFriendPointMails()
    {

    }
    #endregion

    #region friend mail
    public MyFriendsMailsMsgResult MyFriendsMailsMsg
    {
        get { return mMyFriendsMailsMsg; }
        set { mMyFriendsMailsMsg = value; }
    }
    /// <summary>
    /// 移除好友邮件
    /// </summary>
    /// <param name="mailId"></param>
    public void RemoveFriendsMailsFromLocal(long mailId)
    {

    }

    /// <summary>
    /// 移除全部好友邮件
    /// </summary>
    public void RemoveAllFriendMails()
    {

    }
    #endregion

    #region system mail
    public MySystemMailMsgResult MySystemMailsMsg
    {
        get { return mMySystemMailsMsg; }
        set { mMySystemMailsMsg = value; }
    }
    /// <summary>
    /// 移除系统邮件
    /// </summary>
    /// <param name="mailId"></param>
    public void RemoveSystemMailsFromLocal(long mailId)
    {

    }

    /// <summary>
    /// 移除全部系统邮件
    /// </summary>
    public void RemoveAllSystemMails()
    {

    }
    #endregion

    #region notice
    public MyNoticeMsgResult MyNoticesMsg
    {
        get { return mNoticesMsg; }
        set { mNoticesMsg = value; }
    }
    #endregion

    public MyMailPanelInfosResult MyMailPanelInfosMsg
    {
        get { return mMailPanelInfosMsg; }
        set { mMailPanelInfosMsg = value; }
    }

    public NeedPopNoticeInfosResult MyNeedPopNoticeMsg
    {
        get { return mNeedPopNoticesMsg; }
        set { mNeedPopNoticesMsg = value; }
    }


    #region [function] 获取好友点

    /// <summary>
    /// 获取新的好友点数据结果
    /// </summary>

    /// <summary>
    /// 获取新的好友点数据
    /// </summary>
    /// <param name="callback"></param>
    public void LoadFriendPointNew(OnRecvLoadFriendPointNewCallback callback, object param)
    {

    }

    /// <summary>
    /// 收到获取新的友情点消息
    /// </summary>
    /// <param name="res"></param>
    /// <param name="msg"></param>
    /// <param name="param"></param>
    void OnRecvLoadFriendPointNew(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    #endregion
    #region [function] 主推界面用
    /// <summary>
    ///////////// 邮箱/公告 begin ////////////
    /// </summary>

    /// <summary>
    /// 获取邮件或公告结果
    /// </summary>
    /// <summary>
    /// 请求获取邮件或公告模块数据
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="param"></param>
    public void GetAllMailsPanelList(MailType mail_type, OnRecvAllMailsPanelListCallback callback, object param, bool load_gift = false)
    {

    }

    private void OnRecvAllMailsPanelList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    /// <summary>
    /// 获取新公告消息
    /// </summary>
    /// <summary>
    /// 请求获取新公告信息
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="param"></param>
    public void GetActivityNoticesPanelList(OnRecvActivityNoticePanelListCallback callback, object param)
    {

    }

    private void OnRecvActivityNoticePanelList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    /// <summary>
    /// 请求获取邮件奖励回调
    /// </summary>
    /// <param name="param"></param>
    /// <summary>
    /// 获取邮件奖励
    /// </summary>
    /// <param name="mail_ids"></param>
    /// <param name="callback"></param>
    /// <param name="param"></param>
    public void GetMailRewards(MailType type, List<long> mail_ids, OnRecvMailRewardsCallBack callback, object param)
    {

    }

    private void OnRecvMailRewards(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion

    #region [function] 获取需要弹出公告的全部信息
    /// <summary>
    /// 获取所有弹出公告的信息回调
    /// </summary>
    /// <param name="param"></param>
    /// <summary>
    /// 获取所有需要弹出的公告
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="param"></param>
    public void GetAllNeedPopNoticeList(OnRecvAllNeedPopNoticesCallBack callback, object param)
    {

    }
    private void OnRecvAllNeedPopNotice(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion
}
