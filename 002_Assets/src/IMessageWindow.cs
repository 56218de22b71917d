/*
 * Defines the friend and message window contract. It covers friend requests, removals and
 * responses, recent chats, week challenge messages, new message counts and buying more contact
 * slots. Each of these answers through a callback, and most callbacks carry a ResultType and an
 * errorCode. The three ...MaxNum getters give maxima for chat, challenge and friend reward
 * messages, and SocialUserBriefInfo is a ProtoBuf-indexed brief user record.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine;


public delegate void AddFriendRequestCallback(CallCenter.ResultType resultType, int errorCode, int settingAmount, int usedAmount, long peerAccid, int contactType);

public delegate void DelFriendCallback(CallCenter.ResultType resultType, int errorCode, long peerAccid);

public delegate void ContactGetRequestCallback(CallCenter.ResultType resultType, int errorCode);

public delegate void AddFriendResponseCallback(
    CallCenter.ResultType resultType,
    int errorCode,
    long fromAccid,
    long toAccid,
    int contactType,
    bool accept);

public delegate void ChatGetRecentMsgCallback(CallCenter.ResultType resultType, int errorCode, List<SocialUserBriefInfo> recentContactList, List<SocialWeekChallengInfo> recntChallList);

public delegate void BuyContactNumCallback(OperationResultData_ForUI resultData, int buyContactType, int maxContactNum);

public delegate void WeekChaMsgListGot(OperationResultData_ForUI opResult);

public interface IMessageWindow
{
    void PreAddFriendRequest(PreAddFriendRequestCallback callback);
    /// <summary>
    /// contact_member_type defaults to 1 here, as it does in DelFriend. AddFriendResponse instead
    /// requires contact_type to be passed explicitly.
    /// </summary>
    void AddFriendRequest(long peer_accid, string text, AddFriendRequestCallback callback, int contact_member_type = 1);
    void DelFriend(long peer_accid, DelFriendCallback callback, int contact_member_type = 1);
    void ContactGetRequest(ContactGetRequestCallback callback);
    void AddFriendResponse(long from_accid, bool accept, int contact_type, AddFriendResponseCallback callback);
    void ChatGetRecentMsg(ChatGetRecentMsgCallback callback);
    void BuyContactNum(BuyContactNumCallback callback);

    void GetWeekChaMsgList(WeekChaMsgListGot callback);
    void GetNewMsgCount(GetNewMsgCountCallback callback);
    WeekChaMsgListInfo MyFWeekChaMsgList { get; set; }

    //生成最近聊天对象列表
    List<RecentChatMessage> GetRecentChatMessageList();

    int MsgChatMaxNum { get; }
    int MsgChallengeMaxNum { get; }
    int MsgFriendRewardMaxNum { get; }
}

/// <summary>
/// Reports five counts in one call: friend rewards, friend requests, chat messages, challenges and
/// system messages.
/// </summary>
public delegate void GetNewMsgCountCallback(int nRet, int friend_reward_num, int friend_request_num, int chat_msg_num, int challenge_count, int system_msg_num);

public class SocialUserBriefInfo
{
    /// <summary>
    /// Keep the Index values 1 to 3 unique within this class, since they set each field's ProtoBuf
    /// position.
    /// </summary>
    [BaseUtil.ProtoBuf(Index = 1)]
    public long accid;
    [BaseUtil.ProtoBuf(Index = 2)]
    public string nick;
    [BaseUtil.ProtoBuf(Index = 3)]
    public string head_img;
}

/// <summary>
/// Inherits every field of WeekChaMsgInfo and adds none.
/// </summary>
public class SocialWeekChallengInfo : WeekChaMsgInfo
{
}
