using UnityEngine;
using BaseUtil;
using System.Collections.Generic;

public class NewUserCardModule : GameModule, INewUserCard
{
    private ReplyCardInfoResult mCardInfoReply;
    private long player_id = -1;
    private bool mShowSingle = false;
    private bool mIsCloseToSingle = false;
    private bool mIsHideMarriageExpired = false;
    private ReplyGetUserCardChallListMsg mResult;

    public override void UpdateModule() { }

    public ReplyCardInfoResult CardInfoReply { get { return mCardInfoReply; } }

    // 名片主人是否为游戏好友 (contact_type: 0 无关系, 1 好友, 2 偶像)
    public bool IsFrd { get { return mCardInfoReply != null && mCardInfoReply.cardInfo != null && mCardInfoReply.cardInfo.contact_type == 1; } }

    // 平台好友来自 MSDK, 名片数据里没有
    public bool IsPlatformFrd { get { return false; } }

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
      
    }

    private void OnGetUserInfo(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public bool IsHideMarriageExpired
    {
        get { return mIsHideMarriageExpired; }
        set { mIsHideMarriageExpired = value; }
    }

    public void RequestBuyChallengeCount(OnGetBuyChallengeCountCallback callback, object param)
    {

    }
    private void OnGetBuyChallengeCount(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public void GetUserGiftsInfoFromServer(long playerID, OnGetUserGiftsInfoCallback cb)
    {

    }

    private void OnGetUserGiftsInfo(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #region 获取礼物列表
    public void GetGiftsStoreDataFromServer(long playerID, OnGetGiftsStoreCallback cb)
    {

    }

    private void OnGetGiftsStore(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion

    #region 向玩家送礼
    public void SendGift(long playerID, int giftID, OnSendGiftCallback cb)
    {

    }

    private void OnSendGift(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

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

    }

    private void OnGetChallList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public List<UserCardChallengeInfo> GetChallList()
    {
        return mResult != null ? mResult.user_card_challenge_info : null;
    }
    #endregion

    #region 发送挑战消息
    public void SendChatMsg(long accid, string chatInfoStr, OnSendChatCallBack cb)
    {

    }

    private void OnSucSendChatMsg(CallCenter.ResultType res, ReplyMessage msg, object para)
    {

    }
    #endregion

    #region 发送挑战消息已接收
    public void SendChatConfirmMsg(List<long> msgIdlist)
    {

    }

    private void OnSucSendChatConfirm(CallCenter.ResultType res, ReplyMessage msg, object para)
    {

    }
    #endregion

    #region 读取新挑战消息
    public void GetNewChatMsgInfoList(long accId, OnGetChatNewMsgCallBack cb)
    {

    }

    private void OnSucGetNewMsgInfo(CallCenter.ResultType res, ReplyMessage msg, object para)
    {

    }

    #endregion

}
