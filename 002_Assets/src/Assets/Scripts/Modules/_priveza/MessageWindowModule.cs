using System;
using System.Collections.Generic;
using BaseUtil;
using Random = UnityEngine.Random;


public class MessageWindowModule : GameModule, IMessageWindow
{
    private int mMsgChatMaxNum;
    private int mMsgChallengeMaxNum;
    private int mMsgFriendRewardMaxNum;

    // 最近消息记录  
    protected List<RecentChatMessage> recent_messages;
    private WeekChaMsgListInfo myWeekChaMsgListInfo;

    public override void UpdateModule() { }

    public int MsgChatMaxNum { get { return mMsgChatMaxNum; } }
    public int MsgChallengeMaxNum { get { return mMsgChallengeMaxNum; } }
    public int MsgFriendRewardMaxNum { get { return mMsgFriendRewardMaxNum; } }

    //生成最近聊天对象列表
    public List<RecentChatMessage> GetRecentChatMessageList()
    {
        return recent_messages;
    }

    #region 生成好友请求的ID
    // 预先生成添加好友请求
    public void PreAddFriendRequest(PreAddFriendRequestCallback callback)
    {

    }

    private void OnPreAddFriendRequest(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion

    #region // 添加好友请求
    public void AddFriendRequest(long peer_accid, string text, AddFriendRequestCallback callback, int contact_member_type)
    {

    }

    private void OnAddFriendRequest(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion

    // 获取好友请求
    public void ContactGetRequest(ContactGetRequestCallback callback)
    {

    }

    private void OnContactGetRequest(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    // 回应添加好友请求
    public void AddFriendResponse(long from_accid, bool accept, int contact_type, AddFriendResponseCallback callback)
    {

    }

    private void OnAddFriendResponse(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    // 删除好友
    public void DelFriend(long peer_accid, DelFriendCallback callback, int contact_member_type)
    {

    }

    private void OnDelFriendRequest(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    // 获取最近联系人的聊天消息
    public void ChatGetRecentMsg(ChatGetRecentMsgCallback callback)
    {

    }

    private void OnChatGetRecentMsg(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    // 购买联系人格子
    public void BuyContactNum(BuyContactNumCallback callback)
    {

    }

    private void OnBuyContactNum(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }


    public WeekChaMsgListInfo MyFWeekChaMsgList
    {
        get { return myWeekChaMsgListInfo; }
        set { myWeekChaMsgListInfo = value; }
    }
    public void GetWeekChaMsgList(WeekChaMsgListGot callback)
    {

    }

    private void OnWeekChaMsgRequest(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    #region 消息轮询接口

    public void GetNewMsgCount(GetNewMsgCountCallback callback)
    {

    }

    private void OnGetNewMsgCount(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion
}
