/*
 * Part of CallCenter that creates the mail, message window, user card, social, player info and
 * player settings modules and adds them to mModules. Its public methods forward UI calls to those
 * modules, mostly passing callbacks straight through. A few wrap the module result into the shape
 * the UI expects, such as a ResultType plus error code, or a list read from module state.
 */
using System;
using System.Collections.Generic;

// 客户端模块 (邮件, 消息窗口, 名片, 社交, 玩家信息, 玩家设置) 与界面调用的 CallCenter 入口
public partial class CallCenter
{
    // 社交列表一次从服务器取的人数
    private const int SocialFetchCount = 100;

    private MailMoudle mMailModule;
    private MessageWindowModule mMessageWindowModule;
    private NewUserCardModule mNewUserCardModule;
    private SocialModule mSocialModule;
    private PlayerInfoModule mPlayerInfoModule;
    private PlayerSettingsModule mPlayerSettingsModule;

    /// <summary>
    /// These are added before the rank and item modules, so GetModule checks them first.
    /// </summary>
    private void CreateSocialModules()
    {
        mMailModule = new MailMoudle();
        mMessageWindowModule = new MessageWindowModule();
        mNewUserCardModule = new NewUserCardModule();
        mSocialModule = new SocialModule();
        mPlayerInfoModule = new PlayerInfoModule();
        mPlayerSettingsModule = new PlayerSettingsModule();
        mModules.Add(mMailModule);
        mModules.Add(mMessageWindowModule);
        mModules.Add(mNewUserCardModule);
        mModules.Add(mSocialModule);
        mModules.Add(mPlayerInfoModule);
        mModules.Add(mPlayerSettingsModule);
    }

    // 消息主界面: 收到的好友请求
    public void ContactGetRequest(Action<int, List<ContactRequestInfo>> callback)
    {
        mMessageWindowModule.ContactGetRequest(delegate(ResultType result, int errorCode)
        {
            if (callback != null)
                callback(result == ResultType.SUCCEED ? errorCode : (int)MOBILE_SERVER_RESULT.MOBILE_FAILED, mMessageWindowModule.ContactRequestList);
        });
    }

    // 删除与某人的聊天记录: 没有对应的消息, 从最近聊天列表里移除
    public void MPDeleteChatRecord(long accid, long peer_accid, Action<ResultType, int, object> callback)
    {
        // Purely local: no request is sent. The callback always gets SUCCEED with 0,
        // synchronously, even if the list is null or had no entry for that peer.
        List<RecentChatMessage> recent = mMessageWindowModule.GetRecentChatMessageList();
        if (recent != null)
            recent.RemoveAll(m => m.peer_accid == peer_accid);
        if (callback != null)
            callback(ResultType.SUCCEED, 0, null);
    }

    // 名片
    public void NCGetUserInfo(long accid, OnGetUserInfoCallback callback, object param)
    {
        mNewUserCardModule.GetUserInfoFromServer(accid, callback);
    }

    public void GetCardInfo(long accid, Action<ResultType, int, UserInfoData, object> callback)
    {
        // A null reply gives TASKFAILED with null card data. ret passes through unchanged, and the
        // final argument is always null.
        mNewUserCardModule.GetUserInfoFromServer(accid, delegate(int ret, ReplyCardInfoResult reply)
        {
            if (callback != null)
                callback(reply != null ? ResultType.SUCCEED : ResultType.TASKFAILED, ret, reply != null ? reply.cardInfo : null, null);
        });
    }

    // 社交: 按当前的数据类型和性别从头取好友列表, 分页由 Social.GetAPage 取
    public void GetUserInfoListFromServer(GetUserInfoListFromServerCallback callback)
    {
        // Always starts at offset 0 and asks for SocialFetchCount, which is 100 entries.
        mSocialModule.GetUserInfoListFromServer(mSocialModule.CurrentDataType, mSocialModule.CurrentGenderType, 0, SocialFetchCount, callback);
    }

    // 曲库: 解锁的曲目数和自己的最佳成绩
    public void GetUserIDCheckModMusic(OnGetMusicCountCallback callback)
    {
        mPlayerSettingsModule.GetMusicCountFromServer(callback);
    }

    public void GetCompletedMusicListFromServer(OnGetMusicListFromServer callback)
    {
        mPlayerSettingsModule.GetMusicListFromServer(callback);
    }
}
