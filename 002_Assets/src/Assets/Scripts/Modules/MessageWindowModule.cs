/*
 * Wraps the server calls for friend requests, contacts, recent chats, weekly challenge messages
 * and unread-message polling, caching a few results for the UI. Contact slot figures (config,
 * slots used, slots bought) come only from the add-friend pre-check reply. Later add-friend and
 * slot-purchase replies carry no such figures, so their callbacks report the cached values, and
 * these are only meaningful once PreAddFriendRequest has succeeded. Caches change only when a
 * reply reports success; for polling, any non-negative code counts. When the reply is missing,
 * callbacks receive FailedCode. Answering a friend request removes it from the cached request
 * list.
 */
using System;
using System.Collections.Generic;
using BaseUtil;
using Random = UnityEngine.Random;


public class MessageWindowModule : GameModule, IMessageWindow
{
    /// <summary>
    /// Unread counters set by OnGetNewMsgCount whenever its nRet is not negative; 0 until the first
    /// such reply.
    /// </summary>
    private int mMsgChatMaxNum;
    private int mMsgChallengeMaxNum;
    private int mMsgFriendRewardMaxNum;

    // 最近消息记录  
    protected List<RecentChatMessage> recent_messages;
    /// <summary>
    /// Rebuilt as a whole by OnWeekChaMsgRequest on success, or replaced through MyFWeekChaMsgList.
    /// </summary>
    private WeekChaMsgListInfo myWeekChaMsgListInfo;

    // 请求超时或失败时交给回调的结果码
    private const int FailedCode = (int)MOBILE_SERVER_RESULT.MOBILE_FAILED;

    // 收到的好友请求 (CallCenter.ContactGetRequest 交给界面)
    private List<ContactRequestInfo> mContactRequests;
    /// <summary>
    /// Null until a ContactGetRequest succeeds. After that it is never null, because an absent
    /// request list is stored as an empty one.
    /// </summary>
    public List<ContactRequestInfo> ContactRequestList { get { return mContactRequests; } }

    // 预检回复里的联系人格子配置, 已用数和已买次数
    private ContactConfig mContactConfig;
    /// <summary>
    /// Slots in use as of the last successful pre-check; adding or deleting friends in this module
    /// does not change it.
    /// </summary>
    private int mContactNum;
    private int mContactNumBuy;

    // 联系人格子上限: 默认数 + 已买次数 * 每次买的数量
    private int ContactMaxNum { get { return mContactConfig != null ? mContactConfig.contact_num_default + mContactNumBuy * mContactConfig.contact_num_buy_num : 0; } }

    public override void UpdateModule() { }

    public int MsgChatMaxNum { get { return mMsgChatMaxNum; } }
    public int MsgChallengeMaxNum { get { return mMsgChallengeMaxNum; } }
    public int MsgFriendRewardMaxNum { get { return mMsgFriendRewardMaxNum; } }

    //生成最近聊天对象列表
    public List<RecentChatMessage> GetRecentChatMessageList()
    {
        // Returns the cached list itself, null before ChatGetRecentMsg first succeeds.
        return recent_messages;
    }

    #region 生成好友请求的ID
    // 预先生成添加好友请求
    public void PreAddFriendRequest(PreAddFriendRequestCallback callback)
    {
        // The callback is passed directly as the request state, without an array, so the handler
        // casts param straight to the delegate type.
        CallCenter.Instance.SendRequest(new RequestAddFriendRequestPreCheck(), OnPreAddFriendRequest, callback);
    }

    private void OnPreAddFriendRequest(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        PreAddFriendRequestCallback callback = (PreAddFriendRequestCallback)param;
        ReplyAddFriendRequestPreCheck reply = msg as ReplyAddFriendRequestPreCheck;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // The cached slot data changes only on success, but the callback below receives
            // whatever the reply carried, error replies included.
            mContactConfig = reply.config;
            mContactNum = reply.contact_num;
            mContactNumBuy = reply.contact_num_buy;
        }
        if (callback == null)
            return;
        // A missing reply yields FailedCode with a null config and zero counts.
        if (reply == null)
            callback(FailedCode, null, 0, 0);
        else
            callback(reply.nRet, reply.config, reply.contact_num, reply.contact_num_buy);
    }
    #endregion

    #region // 添加好友请求
    public void AddFriendRequest(long peer_accid, string text, AddFriendRequestCallback callback, int contact_member_type)
    {
        RequestAddFriendRequest req = new RequestAddFriendRequest();
        req.peer_accid = peer_accid;
        req.text = text;
        req.contact_member_type = contact_member_type;
        // The target account and member type ride along in the state array because the reply holds
        // only a result code; the callback gets them back.
        CallCenter.Instance.SendRequest(req, OnAddFriendRequest, new object[] { callback, peer_accid, contact_member_type });
    }

    /// <summary>
    /// The maximum comes from ContactMaxNum. With contact_num_default 20, two slot purchases and
    /// contact_num_buy_num 5, it reports 20 + 2 * 5 = 30; it reports 0 if no pre-check ever
    /// succeeded.
    /// </summary>
    private void OnAddFriendRequest(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        AddFriendRequestCallback callback = (AddFriendRequestCallback)args[0];
        ReplyAddFriendRequestResult reply = msg as ReplyAddFriendRequestResult;
        // 回复里只有结果码: 格子数量取自预检 (PreAddFriendRequest) 的回复
        if (callback != null)
            callback(res, reply != null ? reply.nRet : FailedCode, ContactMaxNum, mContactNum, (long)args[1], (int)args[2]);
    }
    #endregion

    // 获取好友请求
    public void ContactGetRequest(ContactGetRequestCallback callback)
    {
        CallCenter.Instance.SendRequest(new RequestContactGetRequest(), OnContactGetRequest, callback);
    }

    private void OnContactGetRequest(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ContactGetRequestCallback callback = (ContactGetRequestCallback)param;
        ReplyContactGetRequest reply = msg as ReplyContactGetRequest;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            mContactRequests = reply.requests != null ? reply.requests : new List<ContactRequestInfo>();
        if (callback != null)
            callback(res, reply != null ? reply.nRet : FailedCode);
    }

    // 回应添加好友请求
    public void AddFriendResponse(long from_accid, bool accept, int contact_type, AddFriendResponseCallback callback)
    {
        RequestAddFriendResponse req = new RequestAddFriendResponse();
        req.from_accid = from_accid;
        req.accept = accept;
        req.contact_member_type = contact_type;
        CallCenter.Instance.SendRequest(req, OnAddFriendResponse, new object[] { callback, from_accid, accept, contact_type });
    }

    private void OnAddFriendResponse(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        AddFriendResponseCallback callback = (AddFriendResponseCallback)args[0];
        long fromAccid = (long)args[1];
        ReplyAddFriendResponseResult reply = msg as ReplyAddFriendResponseResult;
        // 已回应的请求从本地请求列表移除
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && mContactRequests != null)
            mContactRequests.RemoveAll(r => r.accid == fromAccid);
        // The callback's fourth argument is the constant 0, and the member type and accept flag
        // come back from the state array in that order.
        if (callback != null)
            callback(res, reply != null ? reply.nRet : FailedCode, fromAccid, 0, (int)args[3], (bool)args[2]);
    }

    // 删除好友
    public void DelFriend(long peer_accid, DelFriendCallback callback, int contact_member_type)
    {
        Request_DelFriend req = new Request_DelFriend();
        req.peer_accid = peer_accid;
        req.contact_member_type = contact_member_type;
        CallCenter.Instance.SendRequest(req, OnDelFriendRequest, new object[] { callback, peer_accid });
    }

    private void OnDelFriendRequest(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        DelFriendCallback callback = (DelFriendCallback)args[0];
        ReplyDelFriendResult reply = msg as ReplyDelFriendResult;
        // Deleting changes no cached state here; the callback gets the code and the peer id from
        // the state array.
        if (callback != null)
            callback(res, reply != null ? reply.nRet : FailedCode, (long)args[1]);
    }

    // 获取最近联系人的聊天消息
    public void ChatGetRecentMsg(ChatGetRecentMsgCallback callback)
    {
        CallCenter.Instance.SendRequest(new RequestChatGetRecentMsg(), OnChatGetRecentMsg, callback);
    }

    private void OnChatGetRecentMsg(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ChatGetRecentMsgCallback callback = (ChatGetRecentMsgCallback)param;
        ReplyChatGetRecentMsg reply = msg as ReplyChatGetRecentMsg;
        // Only the recent message list is cached. Recent contacts and challenges go straight to
        // the callback, null when the reply is missing.
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            recent_messages = reply.recent_messages != null ? reply.recent_messages : new List<RecentChatMessage>();
        // 最近聊天记录由 GetRecentChatMessageList() 取得
        if (callback != null)
            callback(res, reply != null ? reply.nRet : FailedCode, reply != null ? reply.recent_contacts : null, reply != null ? reply.recent_challs : null);
    }

    // 购买联系人格子
    public void BuyContactNum(BuyContactNumCallback callback)
    {
        CallCenter.Instance.SendRequest(new Request_BuyContactNum(), OnBuyContactNum, callback);
    }

    private void OnBuyContactNum(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        BuyContactNumCallback callback = (BuyContactNumCallback)param;
        ReplyBuyContactNumResult reply = msg as ReplyBuyContactNumResult;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // Passing -1 keeps gold unchanged while the diamond total is overwritten. The purchase
            // count goes up by one, so ContactMaxNum grows by contact_num_buy_num, e.g. from 30 to
            // 35.
            PropModule.UpdateCharMoney(-1, reply.curr_diamond);
            mContactNumBuy++;
        }
        // The result object is built on every path, so the callback gets one even when the reply
        // is missing. Its middle argument is the constant 0.
        OperationResultData_ForUI result = new OperationResultData_ForUI();
        result.result = res;
        result.errorCode = reply != null ? reply.nRet : FailedCode;
        if (callback != null)
            callback(result, 0, ContactMaxNum);
    }


    public WeekChaMsgListInfo MyFWeekChaMsgList
    {
        get { return myWeekChaMsgListInfo; }
        set { myWeekChaMsgListInfo = value; }
    }
    public void GetWeekChaMsgList(WeekChaMsgListGot callback)
    {
        CallCenter.Instance.SendRequest(new RequestGetChaMsgList(), OnWeekChaMsgRequest, callback);
    }

    private void OnWeekChaMsgRequest(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        WeekChaMsgListGot callback = (WeekChaMsgListGot)param;
        ReplyGetChaMsgListResult reply = msg as ReplyGetChaMsgListResult;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // On success the message list and the three challenge limits are replaced together; on
            // failure the previous object stays.
            myWeekChaMsgListInfo = new WeekChaMsgListInfo();
            myWeekChaMsgListInfo.WCHMsgListInfos = new List<ChaMsgItemUIInf>();
            if (reply.MsgListInfos != null)
            {
                foreach (WeekChaMsgInfo info in reply.MsgListInfos)
                    myWeekChaMsgListInfo.WCHMsgListInfos.Add(new ChaMsgItemUIInf(info));
            }
            myWeekChaMsgListInfo.max_chall_time_expired = reply.max_chall_time_expired;
            myWeekChaMsgListInfo.max_chall_times = reply.max_chall_times;
            myWeekChaMsgListInfo.gold_to_refresh = reply.gold_to_refresh;
        }
        OperationResultData_ForUI result = new OperationResultData_ForUI();
        result.result = res;
        result.errorCode = reply != null ? reply.nRet : FailedCode;
        if (callback != null)
            callback(result);
    }

    #region 消息轮询接口

    public void GetNewMsgCount(GetNewMsgCountCallback callback)
    {
        CallCenter.Instance.SendRequest(new RequestGetNewMsgCount(), OnGetNewMsgCount, callback);
    }

    private void OnGetNewMsgCount(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        GetNewMsgCountCallback callback = (GetNewMsgCountCallback)param;
        ReplyGetNewMsgCount reply = msg as ReplyGetNewMsgCount;
        // A missing reply reports FailedCode and zero for all five counts.
        if (reply == null)
        {
            if (callback != null)
                callback(FailedCode, 0, 0, 0, 0, 0);
            return;
        }
        // Any non-negative nRet updates the counters. Only the chat, challenge and friend reward
        // counts are cached; friend request and system counts go only to the callback.
        if (reply.nRet >= 0)
        {
            mMsgChatMaxNum = reply.new_chat_msg_num;
            mMsgChallengeMaxNum = reply.new_challenge_count;
            mMsgFriendRewardMaxNum = reply.new_friend_reward_num;
        }
        if (callback != null)
            callback(reply.nRet, reply.new_friend_reward_num, reply.new_friend_request_num, reply.new_chat_msg_num, reply.new_challenge_count, reply.new_system_msg_num);
    }
    #endregion
}
