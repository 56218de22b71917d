/*
 * Caches the player's mail lists, notices and mail panel info on the client and fills them from
 * server replies sent through CallCenter. Each request method packs its callback, the caller's
 * param and any value the reply handler needs into an object array. CallCenter hands that array
 * back to the matching private handler. On a successful reply a handler rebuilds its cache. Mail,
 * notice and reward handlers also refresh the shared panel info. The handler then calls the
 * caller's callback. On a missing or failed reply the callback gets the reply's code or -1, and
 * the caches stay as they were.
 */
using System.Collections.Generic;
using BaseUtil;

/// <summary>
/// All state is held in cached reply objects. Each stays null until a successful reply or a
/// property setter fills it, so readers must check for null.
/// </summary>
public class MailMoudle : GameModule, IMail
{
    /// <summary>
    /// Replaced as a whole by each successful friend-point mail fetch; the removal methods below
    /// edit its list in place.
    /// </summary>
    private MyFriendPointMailsMsgResult mMyFriendPointMailsMsg;
    private MyFriendsMailsMsgResult mMyFriendsMailsMsg;
    private MySystemMailMsgResult mMySystemMailsMsg;
    private MyNoticeMsgResult mNoticesMsg;
    /// <summary>
    /// Shared by the mail, notice and reward handlers through SetMailPanel. It is passed to their
    /// callbacks even on failure, when it still holds the last successful value or null.
    /// </summary>
    private MyMailPanelInfosResult mMailPanelInfosMsg;
    /// <summary>
    /// Holds only the notices flagged for pop-up at login. It is built from the same activity
    /// notice reply that feeds mNoticesMsg.
    /// </summary>
    private NeedPopNoticeInfosResult mNeedPopNoticesMsg;

    /// <summary>
    /// No per-frame work: all state changes happen in reply handlers or through the property
    /// setters.
    /// </summary>
    public override void UpdateModule() { }

    #region friendpoint mail  
    public MyFriendPointMailsMsgResult MyFriendPointMailsMsg
    {
        get { return mMyFriendPointMailsMsg; }
        set { mMyFriendPointMailsMsg = value; }
    }

    /// <summary>
    /// Removes every cached entry with this id, duplicates included, and does nothing if the
    /// friend-point list has not been loaded. OnRecvMailRewards calls it once for each claimed id.
    /// </summary>
    public void RemoveFriendPointMailsFromLocal(long mailId)
    {
        if (mMyFriendPointMailsMsg != null && mMyFriendPointMailsMsg.mFriendPointMailMsgInfos != null)
            mMyFriendPointMailsMsg.mFriendPointMailMsgInfos.RemoveAll(m => m.MailMsgId == mailId);
    }

    /// <summary>
    /// 移除全部好友邮件
    /// </summary>
    public void RemoveAllFriendPointMails()
    {
        // Clear empties the existing list instead of replacing it, so any caller holding that list
        // sees it become empty.
        if (mMyFriendPointMailsMsg != null && mMyFriendPointMailsMsg.mFriendPointMailMsgInfos != null)
            mMyFriendPointMailsMsg.mFriendPointMailMsgInfos.Clear();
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
        if (mMyFriendsMailsMsg != null && mMyFriendsMailsMsg.mFriendsMailMsgInfos != null)
            mMyFriendsMailsMsg.mFriendsMailMsgInfos.RemoveAll(m => m.MailMsgId == mailId);
    }

    /// <summary>
    /// 移除全部好友邮件
    /// </summary>
    public void RemoveAllFriendMails()
    {
        if (mMyFriendsMailsMsg != null && mMyFriendsMailsMsg.mFriendsMailMsgInfos != null)
            mMyFriendsMailsMsg.mFriendsMailMsgInfos.Clear();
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
        if (mMySystemMailsMsg != null && mMySystemMailsMsg.mSystemMailMsgInfos != null)
            mMySystemMailsMsg.mSystemMailMsgInfos.RemoveAll(m => m.MailMsgId == mailId);
    }

    /// <summary>
    /// 移除全部系统邮件
    /// </summary>
    public void RemoveAllSystemMails()
    {
        if (mMySystemMailsMsg != null && mMySystemMailsMsg.mSystemMailMsgInfos != null)
            mMySystemMailsMsg.mSystemMailMsgInfos.Clear();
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

    /// <summary>
    /// Leaves the previous panel info untouched when the reply carries no panel data. Otherwise a
    /// new result object replaces the field, so a reference handed to an earlier callback keeps the
    /// older values.
    /// </summary>
    private void SetMailPanel(MailPanelMsg panel)
    {
        if (panel == null)
            return;
        mMailPanelInfosMsg = new MyMailPanelInfosResult();
        mMailPanelInfosMsg.mMailPanelInfos = new MailPanelInfo(panel);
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
        // The callback sits at index 0 and the caller's param at index 1 of the state array;
        // OnRecvLoadFriendPointNew reads them back in that order.
        CallCenter.Instance.SendRequest(new RequestLoadFriendPointNewMsg(), OnRecvLoadFriendPointNew, new object[] { callback, param });
    }

    /// <summary>
    /// 收到获取新的友情点消息
    /// </summary>
    /// <param name="res"></param>
    /// <param name="msg"></param>
    /// <param name="param"></param>
    void OnRecvLoadFriendPointNew(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnRecvLoadFriendPointNewCallback callback = (OnRecvLoadFriendPointNewCallback)args[0];
        // Success is judged only by whether the reply has the expected type. The callback gets
        // MOBILE_SUCCESS and reply.num, or -1 and a count of 0; no server result code is read.
        ReplyLoadFriendPointNewMsg reply = msg as ReplyLoadFriendPointNewMsg;
        if (callback != null)
            callback(res, reply != null ? (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS : -1, reply != null ? reply.num : 0, args[1]);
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
        RequestGetAllMailsMsg req = new RequestGetAllMailsMsg();
        req.mail_type = (int)mail_type;
        req.load_gift = load_gift;
        // mail_type also goes into the state array at index 2, so the handler knows which cache to
        // replace. For example, MAILTYPE_SYSTEM replaces mMySystemMailsMsg.
        CallCenter.Instance.SendRequest(req, OnRecvAllMailsPanelList, new object[] { callback, param, mail_type });
    }

    private void OnRecvAllMailsPanelList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnRecvAllMailsPanelListCallback callback = (OnRecvAllMailsPanelListCallback)args[0];
        MailType type = (MailType)args[2];
        ReplyAllMailsMsg reply = msg as ReplyAllMailsMsg;
        // A reply of another type, or none, maps to -1, and a server error passes its Ret. In both
        // cases the callback gets a null mail list and the cached panel info, and no cache
        // changes.
        if (reply == null || reply.Ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (callback != null)
                callback(res, reply != null ? reply.Ret : -1, null, mMailPanelInfosMsg, type, args[1]);
            return;
        }
        // The list is built even when AllMailsList is null, so a successful reply with no mails
        // leaves an empty list in the cache rather than null.
        List<MailItemUIInf> mails = new List<MailItemUIInf>();
        if (reply.AllMailsList != null)
        {
            foreach (MailItemMsg item in reply.AllMailsList)
                mails.Add(new MailItemUIInf(item));
        }
        // A mail type outside these three cases still reaches the callback with its list, but no
        // cache keeps it.
        switch (type)
        {
            case MailType.MAILTYPE_FRIEND_OLD:
                mMyFriendsMailsMsg = new MyFriendsMailsMsgResult();
                mMyFriendsMailsMsg.mFriendsMailMsgInfos = mails;
                break;
            case MailType.MAILTYPE_SYSTEM:
                mMySystemMailsMsg = new MySystemMailMsgResult();
                mMySystemMailsMsg.mSystemMailMsgInfos = mails;
                break;
            case MailType.MAILTYPE_FRIEND_POINT:
                mMyFriendPointMailsMsg = new MyFriendPointMailsMsgResult();
                mMyFriendPointMailsMsg.mFriendPointMailMsgInfos = mails;
                break;
        }
        // Panel info is refreshed before the callback runs, so the callback receives the panel
        // data from this reply.
        SetMailPanel(reply.mailPanle_data);
        if (callback != null)
            callback(res, reply.Ret, mails, mMailPanelInfosMsg, type, args[1]);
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
        // Sends the same request as GetAllNeedPopNoticeList; the two differ only in how their
        // handlers store the reply.
        CallCenter.Instance.SendRequest(new RequestGetActivityNoticesMsg(), OnRecvActivityNoticePanelList, new object[] { callback, param });
    }

    private void OnRecvActivityNoticePanelList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnRecvActivityNoticePanelListCallback callback = (OnRecvActivityNoticePanelListCallback)args[0];
        ReplyActivityNoticesMsg reply = msg as ReplyActivityNoticesMsg;
        if (reply == null || reply.Ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (callback != null)
                callback(res, reply != null ? reply.Ret : -1, null, mMailPanelInfosMsg, args[1]);
            return;
        }
        // On success the notice cache is rebuilt with a fresh list; an absent NoticesList yields
        // an empty one.
        mNoticesMsg = new MyNoticeMsgResult();
        mNoticesMsg.mNoticeMsgInfos = new List<NoticeItemUIInf>();
        if (reply.NoticesList != null)
        {
            foreach (NoticeItemMsg item in reply.NoticesList)
                mNoticesMsg.mNoticeMsgInfos.Add(new NoticeItemUIInf(item));
        }
        SetMailPanel(reply.mailPanle_data);
        if (callback != null)
            callback(res, reply.Ret, mNoticesMsg.mNoticeMsgInfos, mMailPanelInfosMsg, args[1]);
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
        RequestGetMailRewardMsg req = new RequestGetMailRewardMsg();
        req.mail_type = (int)type;
        req.mail_ids = mail_ids;
        // The same mail_ids list object is sent and also kept at index 3 for the handler. Changing
        // that list before the reply arrives changes which mails are removed locally.
        CallCenter.Instance.SendRequest(req, OnRecvMailRewards, new object[] { callback, param, type, mail_ids });
    }

    private void OnRecvMailRewards(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnRecvMailRewardsCallBack callback = (OnRecvMailRewardsCallBack)args[0];
        MailType type = (MailType)args[2];
        ReplyMailRewardMsg reply = msg as ReplyMailRewardMsg;
        // On failure nothing is removed, and the callback gets the cached panel, mail id 0 and the
        // requested type.
        if (reply == null || reply.Ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (callback != null)
                callback(res, reply != null ? reply.Ret : -1, mMailPanelInfosMsg, 0, type, args[1]);
            return;
        }
        // 已领取的邮件从本地缓存移除
        foreach (long mailId in (List<long>)args[3])
        {
            // Each claimed id is removed from the cache of the requested type; any other type
            // leaves the caches unchanged.
            switch (type)
            {
                case MailType.MAILTYPE_FRIEND_OLD: RemoveFriendsMailsFromLocal(mailId); break;
                case MailType.MAILTYPE_SYSTEM: RemoveSystemMailsFromLocal(mailId); break;
                case MailType.MAILTYPE_FRIEND_POINT: RemoveFriendPointMailsFromLocal(mailId); break;
            }
        }
        SetMailPanel(reply.mailPanle_data);
        // On success the reported mail id and mail type come from the reply, not from the request.
        if (callback != null)
            callback(res, reply.Ret, mMailPanelInfosMsg, reply.mail_id, (MailType)reply.mail_type, args[1]);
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
        // 没有单独的消息: 需要弹出的公告来自活动公告列表 (IsNeedLoginPop)
        CallCenter.Instance.SendRequest(new RequestGetActivityNoticesMsg(), OnRecvAllNeedPopNotice, new object[] { callback, param });
    }
    /// <summary>
    /// Reads the activity notice reply but touches neither mNoticesMsg nor the panel info; only the
    /// pop-up cache is rebuilt, and only on success.
    /// </summary>
    private void OnRecvAllNeedPopNotice(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnRecvAllNeedPopNoticesCallBack callback = (OnRecvAllNeedPopNoticesCallBack)args[0];
        ReplyActivityNoticesMsg reply = msg as ReplyActivityNoticesMsg;
        if (reply == null || reply.Ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (callback != null)
                callback(res, reply != null ? reply.Ret : -1, null, args[1]);
            return;
        }
        mNeedPopNoticesMsg = new NeedPopNoticeInfosResult();
        mNeedPopNoticesMsg.mPopNoticeMsgInfos = new List<PopNoticeItemUIInf>();
        if (reply.NoticesList != null)
        {
            foreach (NoticeItemMsg item in reply.NoticesList)
            {
                // Any nonzero IsNeedLoginPop counts. For three notices flagged 0, 1 and 2, two
                // pop-up entries are kept.
                if (item.IsNeedLoginPop != 0)
                    mNeedPopNoticesMsg.mPopNoticeMsgInfos.Add(new PopNoticeItemUIInf(item));
            }
        }
        if (callback != null)
            callback(res, reply.Ret, mNeedPopNoticesMsg, args[1]);
    }
    #endregion
}
