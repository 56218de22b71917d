/*
 * Backs the player card screen. It loads another player's card, gifts, gift store and challenge
 * list, buys challenge counts, sends gifts, and sends and reads chat messages with that player.
 * Only the card reply and the challenge list reply are cached, and only on success; IsFrd and
 * IsPlatformFrd read the cached card. Replies that change currency push the new totals into the
 * character data through PropModule.UpdateCharMoney. The remaining flags are plain values set and
 * read by the UI.
 */
using UnityEngine;
using BaseUtil;
using System.Collections.Generic;

public class NewUserCardModule : GameModule, INewUserCard
{
    private ReplyCardInfoResult mCardInfoReply;
    /// <summary>
    /// -1 until a card is requested. It is set when the request is sent, so it names the last
    /// requested player even if that request fails.
    /// </summary>
    private long player_id = -1;
    private bool mShowSingle = false;
    private bool mIsCloseToSingle = false;
    private bool mIsHideMarriageExpired = false;
    /// <summary>
    /// Last successful challenge list reply, read by GetChallList.
    /// </summary>
    private ReplyGetUserCardChallListMsg mResult;

    // 请求超时或失败时交给回调的结果码
    private const int FailedCode = (int)MOBILE_SERVER_RESULT.MOBILE_FAILED;

    public override void UpdateModule() { }

    /// <summary>
    /// Last successful card reply; a failed request keeps the earlier card.
    /// </summary>
    public ReplyCardInfoResult CardInfoReply { get { return mCardInfoReply; } }

    // 名片主人是否为游戏好友 (contact_type: 0 无关系, 1 好友, 2 偶像)
    public bool IsFrd { get { return mCardInfoReply != null && mCardInfoReply.cardInfo != null && mCardInfoReply.cardInfo.contact_type == 1; } }

    // 名片主人是否在社交模块取到的平台好友列表里
    public bool IsPlatformFrd
    {
        get
        {
            // Reads the social module's cached platform friend list for all genders. If that list
            // was never loaded it is null and the result is false.
            List<SocialUserItem> frds = CallCenter.Instance.GetModule<ISocial>().GetCachedList(SocialDataType.SDT_PLATFORM_FRIEND, SocialGenderType.SGT_ALL);
            // Matches the card's playerID against each cached item's Id.
            return mCardInfoReply != null && mCardInfoReply.cardInfo != null && frds != null && frds.Exists(f => f.Id == mCardInfoReply.cardInfo.playerID);
        }
    }

    //Dirty Hack
    public bool ShowSingle
    {
        get { return mShowSingle; }
        set { mShowSingle = value; }
    }

    public bool IsCloseToSingle
    {
        get { return mIsCloseToSingle; }
        set { mIsCloseToSingle = value; }
    }

    public void GetUserInfoFromServer(long playerID, OnGetUserInfoCallback cb)
    {
        player_id = playerID;
        RequestGetContactCardInfo req = new RequestGetContactCardInfo();
        req.friendId = playerID;
        // The callback alone is the request state.
        CallCenter.Instance.SendRequest(req, OnGetUserInfo, cb);
    }

    private void OnGetUserInfo(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        OnGetUserInfoCallback cb = (OnGetUserInfoCallback)param;
        ReplyCardInfoResult reply = msg as ReplyCardInfoResult;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            mCardInfoReply = reply;
        if (cb != null)
            cb(reply != null ? reply.nRet : FailedCode, reply);
    }

    public bool IsHideMarriageExpired
    {
        get { return mIsHideMarriageExpired; }
        set { mIsHideMarriageExpired = value; }
    }

    public void RequestBuyChallengeCount(OnGetBuyChallengeCountCallback callback, object param)
    {
        // Only the callback travels with the request as its state.
        CallCenter.Instance.SendRequest(new RequestBuyChallengeCount(), OnGetBuyChallengeCount, callback);
    }
    private void OnGetBuyChallengeCount(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        OnGetBuyChallengeCountCallback callback = (OnGetBuyChallengeCountCallback)param;
        ReplyBuyChallengeCount reply = msg as ReplyBuyChallengeCount;
        // Gold is set from game_money, and the -1 keeps diamonds unchanged.
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.game_money, -1);
        if (callback != null)
            callback(res, reply != null ? reply.nRet : FailedCode);
    }

    public void GetUserGiftsInfoFromServer(long playerID, OnGetUserGiftsInfoCallback cb)
    {
        RequestQuerryGiftsInfo req = new RequestQuerryGiftsInfo();
        req.playerID = playerID;
        CallCenter.Instance.SendRequest(req, OnGetUserGiftsInfo, cb);
    }

    private void OnGetUserGiftsInfo(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        OnGetUserGiftsInfoCallback cb = (OnGetUserGiftsInfoCallback)param;
        ReplyQuerryGiftsInfo reply = msg as ReplyQuerryGiftsInfo;
        // Gift info and gift store replies are not cached; the whole reply, or null, goes to the
        // callback.
        if (cb != null)
            cb(reply != null ? reply.nRet : FailedCode, reply);
    }
    #region 获取礼物列表
    public void GetGiftsStoreDataFromServer(long playerID, OnGetGiftsStoreCallback cb)
    {
        RequestQuerryGiftsStoreData req = new RequestQuerryGiftsStoreData();
        req.playerID = playerID;
        CallCenter.Instance.SendRequest(req, OnGetGiftsStore, cb);
    }

    private void OnGetGiftsStore(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        OnGetGiftsStoreCallback cb = (OnGetGiftsStoreCallback)param;
        ReplyQuerryGiftsStoreData reply = msg as ReplyQuerryGiftsStoreData;
        if (cb != null)
            cb(reply != null ? reply.nRet : FailedCode, reply);
    }
    #endregion

    #region 向玩家送礼
    public void SendGift(long playerID, int giftID, OnSendGiftCallback cb)
    {
        RequestSendGift req = new RequestSendGift();
        req.playerID = playerID;
        req.giftID = giftID;
        CallCenter.Instance.SendRequest(req, OnSendGift, cb);
    }

    private void OnSendGift(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        OnSendGiftCallback cb = (OnSendGiftCallback)param;
        ReplySendGift reply = msg as ReplySendGift;
        // A successful gift writes both new totals into the character data.
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.player_gold_count, reply.player_diamond_count);
        if (cb != null)
            cb(reply != null ? reply.nRet : FailedCode, reply);
    }
    #endregion

    #region 挑战列表
    public long PlayerID
    {
        get { return player_id; }
        set { player_id = value; }
    }

    public void RequestChallList(long playerid, OnGetChallListCallBack callback, object param)
    {
        RequestGetUserCardChallListMsg req = new RequestGetUserCardChallListMsg();
        req.pstid = playerid;
        CallCenter.Instance.SendRequest(req, OnGetChallList, new object[] { callback, param });
    }

    private void OnGetChallList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnGetChallListCallBack callback = (OnGetChallListCallBack)args[0];
        ReplyGetUserCardChallListMsg reply = msg as ReplyGetUserCardChallListMsg;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            mResult = reply;
        if (callback == null)
            return;
        // A missing reply gives FailedCode, a null list, false, two zeros and the caller's param.
        // Otherwise the reply's fields pass through, even with an error code.
        if (reply == null)
            callback(res, FailedCode, null, false, 0, 0, args[1]);
        else
            callback(res, reply.nRet, reply.user_card_challenge_info, reply.max_chall_time_expired, reply.max_chall_times, reply.gold_to_refresh, args[1]);
    }

    public List<UserCardChallengeInfo> GetChallList()
    {
        // Null until a challenge list request succeeds.
        return mResult != null ? mResult.user_card_challenge_info : null;
    }
    #endregion

    #region 发送挑战消息
    public void SendChatMsg(long accid, string chatInfoStr, OnSendChatCallBack cb)
    {
        RequestChatSendMsg req = new RequestChatSendMsg();
        req.target_accid = accid;
        req.text = chatInfoStr;
        CallCenter.Instance.SendRequest(req, OnSucSendChatMsg, cb);
    }

    private void OnSucSendChatMsg(CallCenter.ResultType res, ReplyMessage msg, object para)
    {
        OnSendChatCallBack cb = (OnSendChatCallBack)para;
        ReplyChatSendMsg reply = msg as ReplyChatSendMsg;
        // The callback gets the reply's code and new_messages, or FailedCode and null when there
        // is no reply.
        if (cb != null)
            cb(reply != null ? reply.nRet : FailedCode, reply != null ? reply.new_messages : null);
    }
    #endregion

    #region 发送挑战消息已接收
    public void SendChatConfirmMsg(List<long> msgIdlist)
    {
        RequestChatConfirmMsg req = new RequestChatConfirmMsg();
        req.msg_ids = msgIdlist;
        // No callback is given; the handler below ignores the reply.
        CallCenter.Instance.SendRequest(req, OnSucSendChatConfirm, null);
    }

    private void OnSucSendChatConfirm(CallCenter.ResultType res, ReplyMessage msg, object para)
    {
        // 回复没有内容
    }
    #endregion

    #region 读取新挑战消息
    public void GetNewChatMsgInfoList(long accId, OnGetChatNewMsgCallBack cb)
    {
        RequestChatGetNewMsg req = new RequestChatGetNewMsg();
        req.peer_accid = accId;
        CallCenter.Instance.SendRequest(req, OnSucGetNewMsgInfo, cb);
    }

    private void OnSucGetNewMsgInfo(CallCenter.ResultType res, ReplyMessage msg, object para)
    {
        OnGetChatNewMsgCallBack cb = (OnGetChatNewMsgCallBack)para;
        // Unlike SendChatMsg, the callback gets only the message list, null on a missing or failed
        // reply, with no result code.
        ReplyChatGetNewMsg reply = msg as ReplyChatGetNewMsg;
        // 失败时交给回调 null
        if (cb != null)
            cb(reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? reply.new_messages : null);
    }

    #endregion

}
