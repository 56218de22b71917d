/*
 * Defines the user card contract for another player, keyed by PlayerID. It fetches user info,
 * gifts and the gift store, sends gifts, loads the challenge list and buys challenge counts. It
 * also runs chat: fetching new messages, sending them and confirming reads by a list of message
 * ids. IsFrd, IsPlatformFrd and CardInfoReply are read-only; the other flags are settable.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public delegate void OnClearNewChatMsgCallBack(OperationResultData_ForUI opResult);


public interface INewUserCard
{
    long PlayerID {get;set;}
    ReplyCardInfoResult CardInfoReply { get; }
    bool IsHideMarriageExpired { get; set; }
    bool IsFrd { get; }
    bool IsPlatformFrd { get; }
    bool ShowSingle { get; set; }
    bool IsCloseToSingle { get; set; }
    /// <summary>
    /// The server fetches here take a cb without an object param, unlike RequestChallList and
    /// RequestBuyChallengeCount.
    /// </summary>
    void GetUserInfoFromServer(long playerID, OnGetUserInfoCallback cb);
    void GetUserGiftsInfoFromServer(long playerID, OnGetUserGiftsInfoCallback cb);
    void GetGiftsStoreDataFromServer(long playerID, OnGetGiftsStoreCallback cb);
    void SendGift(long playerID, int giftID, OnSendGiftCallback cb);
    void RequestChallList(long playerid, OnGetChallListCallBack callback, object param);
    List<UserCardChallengeInfo> GetChallList();

    /// <summary>
    /// 获取聊天消息
    /// </summary>
    void GetNewChatMsgInfoList(long accid, OnGetChatNewMsgCallBack cb);

    /// <summary>
    /// 发送聊天消息
    /// </summary>
    void SendChatMsg(long accid, string chatInfoStr, OnSendChatCallBack cb);

    /// <summary>
    /// 确认已经读了最新的消息
    /// </summary>
    void SendChatConfirmMsg(List<Int64> msgIdlist);

    /// <summary>
    /// 获取购买次数
    /// </summary>
    void RequestBuyChallengeCount(OnGetBuyChallengeCountCallback callback, object param);
}
