using System;
using System.Collections.Generic;
using Xunit;

// 邮件/消息窗口/名片/社交/玩家信息/玩家设置 模块对着服务器替身
[Collection("server")]
public class Modules1Tests : LoggedInTest
{
    List<MailItemUIInf> ListMails(IMail mail, MailType type)
    {
        List<MailItemUIInf> got = null;
        mail.GetAllMailsPanelList(type, (res, err, list, panel, t, p) => got = list, null);
        TestClient.PumpUntil(() => got != null);
        return got;
    }

    [Fact]
    public void MailsOfEachTypeClaimTwoAndListAgain()
    {
        IMail mail = CallCenter.Instance.GetModule<IMail>();
        foreach (MailType type in Enum.GetValues(typeof(MailType)))
            Assert.All(ListMails(mail, type), m => Assert.Equal(type, m.MailMsgType));
        List<MailItemUIInf> system = ListMails(mail, MailType.MAILTYPE_SYSTEM);
        Assert.Equal(3, system.Count);

        int claimErr = -1;
        List<long> ids = new List<long> { system[0].MailMsgId, system[1].MailMsgId };
        long kept = system[2].MailMsgId;
        mail.GetMailRewards(MailType.MAILTYPE_SYSTEM, ids, (res, err, panel, id, t, p) => claimErr = err, null);
        TestClient.PumpUntil(() => claimErr != -1);
        Assert.Equal(0, claimErr);
        Assert.Single(mail.MySystemMailsMsg.mSystemMailMsgInfos);
        Assert.Equal(1, mail.MyMailPanelInfosMsg.mMailPanelInfos.SysTemMailCounts);
        Assert.Equal(kept, Assert.Single(ListMails(mail, MailType.MAILTYPE_SYSTEM)).MailMsgId);
    }

    [Fact]
    public void ErrorCodeReachesTheCallbackAndTheCacheIsEditedLocally()
    {
        IMail mail = CallCenter.Instance.GetModule<IMail>();
        Assert.Equal(2, ListMails(mail, MailType.MAILTYPE_FRIEND_OLD).Count);
        mail.RemoveFriendsMailsFromLocal(mail.MyFriendsMailsMsg.mFriendsMailMsgInfos[0].MailMsgId);
        Assert.Single(mail.MyFriendsMailsMsg.mFriendsMailMsgInfos);

        mServer.ForcedErrors[typeof(RequestGetMailRewardMsg)] = 7;
        int claimErr = -1;
        mail.GetMailRewards(MailType.MAILTYPE_FRIEND_OLD, new List<long> { mail.MyFriendsMailsMsg.mFriendsMailMsgInfos[0].MailMsgId }, (res, err, panel, id, t, p) => claimErr = err, null);
        TestClient.PumpUntil(() => claimErr != -1);
        Assert.Equal(7, claimErr);
        Assert.Single(mail.MyFriendsMailsMsg.mFriendsMailMsgInfos);
    }

    [Fact]
    public void ChatMessageAndFriendRequestReachTheOtherAccount()
    {
        TestClient.LoginAs(mServer, mKey + 1);       // 第二个账号
        long other = DataManager.Instance.UserInfo.AccountID;
        Assert.NotNull(mServer.FindAccount(other).Role);
        TestClient.LoginAs(mServer, mKey);
        long me = DataManager.Instance.UserInfo.AccountID;

        List<ChatMessage> sent = null;
        CallCenter.Instance.GetModule<INewUserCard>().SendChatMsg(other, "hello there", (ret, msgs) => sent = msgs);
        TestClient.PumpUntil(() => sent != null);
        Assert.Equal("hello there", sent[sent.Count - 1].text);

        IMessageWindow window = CallCenter.Instance.GetModule<IMessageWindow>();
        int ret1 = -1;
        window.ChatGetRecentMsg((res, err, a, b) => ret1 = err);
        TestClient.PumpUntil(() => ret1 != -1);
        Assert.Equal("hello there", Assert.Single(window.GetRecentChatMessageList()).last_message.text);
        ret1 = -1;
        window.AddFriendRequest(other, "be my friend", (res, err, s, u, peer, type) => ret1 = err, 1);
        TestClient.PumpUntil(() => ret1 != -1);

        TestClient.LoginAs(mServer, mKey + 1);
        List<ChatMessage> received = null;
        CallCenter.Instance.GetModule<INewUserCard>().GetNewChatMsgInfoList(me, msgs => received = msgs);
        TestClient.PumpUntil(() => received != null);
        Assert.Equal("hello there", Assert.Single(received).text);
        List<ContactRequestInfo> requests = null;
        CallCenter.Instance.ContactGetRequest((ret, list) => requests = list);
        TestClient.PumpUntil(() => requests != null);
        Assert.Equal(me, Assert.Single(requests).accid);
    }

    [Fact]
    public void UserCardOfAFriend()
    {
        ReplyCardInfoResult card = null;
        CallCenter.Instance.NCGetUserInfo(900003, (ret, reply) => card = reply, null);
        TestClient.PumpUntil(() => card != null);
        Assert.Equal("Tutu", card.cardInfo.name);
        Assert.True(CallCenter.Instance.GetModule<INewUserCard>().IsFrd);
    }

    // Request_GetContacts 的类名带下划线, MessageRegister 还没有为它登记消息号
    [Fact]
    public void SocialListPages()
    {
        ISocial social = CallCenter.Instance.GetModule<ISocial>();
        social.CurrentDataType = SocialDataType.SDT_GAME_FRIEND;
        social.PageCapacity = 3;
        int total = -1;
        CallCenter.Instance.GetUserInfoListFromServer((start, count, list) => total = count);
        TestClient.PumpUntil(() => total != -1);
        Assert.Equal(4, total);
        Assert.Equal(2, social.GetCurrentPageSum(SocialDataType.SDT_GAME_FRIEND, SocialGenderType.SGT_ALL));
        Assert.Equal(900004, Assert.Single(social.GetAPage(SocialDataType.SDT_GAME_FRIEND, SocialGenderType.SGT_ALL, 1)).Id);
    }

    [Fact]
    public void PlayerTopBarAndSongList()
    {
        TopBarInfo bar = null;
        CallCenter.Instance.GetModule<IPlayerInfo>().SendGetTopBarInfo((ret, info, p) => bar = info, null);
        TestClient.PumpUntil(() => bar != null);
        Assert.Equal(1000, bar.m_money);

        bool counted = false;
        List<MusicDownloadInfo> songs = null;
        CallCenter.Instance.GetUserIDCheckModMusic(() => counted = true);
        CallCenter.Instance.GetCompletedMusicListFromServer(list => songs = list);
        TestClient.PumpUntil(() => counted && songs != null);
        Assert.Equal(3, CallCenter.Instance.GetModule<IPlayerSettings>().MusicCount);
        Assert.Equal(3, songs.Count);
    }
}
