using System.Collections.Generic;
using Xunit;

// 邮件/社交 模块对着服务器替身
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
    public void ErrorCodeReachesTheCallbackAndTheCacheIsEditedLocally()
    {
        IMail mail = CallCenter.Instance.GetModule<IMail>();
        Assert.Equal(2, ListMails(mail, MailType.MAILTYPE_FRIEND_OLD).Count);
        // The mail is removed locally without a request, leaving one in the cache.
        mail.RemoveFriendsMailsFromLocal(mail.MyFriendsMailsMsg.mFriendsMailMsgInfos[0].MailMsgId);
        Assert.Single(mail.MyFriendsMailsMsg.mFriendsMailMsgInfos);

        // The mail reward request is forced to fail with code 7.
        mServer.ForcedErrors[typeof(RequestGetMailRewardMsg)] = 7;
        int claimErr = -1;
        mail.GetMailRewards(MailType.MAILTYPE_FRIEND_OLD, new List<long> { mail.MyFriendsMailsMsg.mFriendsMailMsgInfos[0].MailMsgId }, (res, err, panel, id, t, p) => claimErr = err, null);
        TestClient.PumpUntil(() => claimErr != -1);
        Assert.Equal(7, claimErr);
        // A failed claim leaves the local cache as it was.
        Assert.Single(mail.MyFriendsMailsMsg.mFriendsMailMsgInfos);
        Assert.Equal(2, mServer.FindAccount(DataManager.Instance.CharInfo.accid).Mails.FindAll(m => m.MailItemType == (int)MailType.MAILTYPE_FRIEND_OLD).Count);   // 被拒绝的领取: 服务器上没领
    }

    [Fact]
    public void SocialListPages()
    {
        ISocial social = CallCenter.Instance.GetModule<ISocial>();
        social.CurrentDataType = SocialDataType.SDT_GAME_FRIEND;
        // Four friends at three per page give two pages. Page 1 holds only the fourth, so pages
        // count from 0.
        social.PageCapacity = 3;
        int total = -1;
        CallCenter.Instance.GetUserInfoListFromServer((start, count, list) => total = count);
        TestClient.PumpUntil(() => total != -1);
        Assert.Equal(4, total);
        Assert.Equal(2, social.GetCurrentPageSum(SocialDataType.SDT_GAME_FRIEND, SocialGenderType.SGT_ALL));
        Assert.Equal(900004, Assert.Single(social.GetAPage(SocialDataType.SDT_GAME_FRIEND, SocialGenderType.SGT_ALL, 1)).Id);
    }
}
