using System;
using System.Collections.Generic;
using Xunit;

// 模块和服务器替身的其余修正
[Collection("server")]
public class ModuleRemainderTests : IDisposable
{
    readonly GameServer mServer = new GameServer();

    public ModuleRemainderTests()
    {
        mServer.Start(0);
        TestClient.LoginAs(mServer, DateTime.UtcNow.Ticks);
    }

    public void Dispose()
    {
        CallCenter.Instance.Close();
        mServer.Stop();
    }

    [Fact]
    public void SellListEntriesKeepTheirKind()
    {
        List<SellPropInfo> sold = null;
        CallCenter.Instance.SellItem(delegate(CallCenter.ResultType res, int err, List<SellPropInfo> props, object param)
        {
            sold = props;
        }, null);
        TestClient.PumpUntil(() => sold != null);
        SellPropInfo gold = sold.Find(p => p.PropType == BuyPropType.Gold);
        Assert.Equal(mServer.Data.GetProperty("sell_props").GetProperty("gold")[0].GetProperty("Num").GetInt32(), gold.Num);
        Assert.Equal(4, sold.FindAll(p => p.PropType != 0).Count);
    }

    [Fact]
    public void BuyingContactSlotsReportsTheNewLimit()
    {
        IMessageWindow window = CallCenter.Instance.GetModule<IMessageWindow>();
        bool checkedIn = false;
        window.PreAddFriendRequest(delegate(int ret, ContactConfig config, int num, int bought)
        {
            checkedIn = true;
        });
        TestClient.PumpUntil(() => checkedIn);
        mServer.FindAccount(DataManager.Instance.UserInfo.AccountID).Role.diamond = 10;
        int max = -1;
        window.BuyContactNum(delegate(OperationResultData_ForUI result, int type, int maxContactNum)
        {
            max = maxContactNum;
        });
        TestClient.PumpUntil(() => max != -1);
        System.Text.Json.JsonElement conf = mServer.Data.GetProperty("social").GetProperty("contact_config");
        Assert.Equal(conf.GetProperty("default").GetInt32() + conf.GetProperty("buy_num").GetInt32(), max);
    }

    [Fact]
    public void RecentChatReplyHandsOnItsContactsAndChallenges()
    {
        System.Text.Json.JsonElement npc = mServer.Data.GetProperty("social").GetProperty("npcs")[0];
        int sent = -1;
        CallCenter.Instance.GetModule<INewUserCard>().SendChatMsg(npc.GetProperty("accid").GetInt64(), "hi", delegate(int ret, List<ChatMessage> msgs)
        {
            sent = ret;
        });
        TestClient.PumpUntil(() => sent != -1);
        List<SocialUserBriefInfo> contacts = null;
        List<SocialWeekChallengInfo> challs = null;
        CallCenter.Instance.GetModule<IMessageWindow>().ChatGetRecentMsg(delegate(CallCenter.ResultType res, int err, List<SocialUserBriefInfo> c, List<SocialWeekChallengInfo> w)
        {
            contacts = c;
            challs = w;
        });
        TestClient.PumpUntil(() => contacts != null);
        Assert.Equal(npc.GetProperty("nick").GetString(), contacts[0].nick);
        Assert.Equal(mServer.Data.GetProperty("week_challenges").GetProperty("list").GetArrayLength(), challs.Count);
    }

    [Fact]
    public void RaffleSpendsScoreForAListedReward()
    {
        Account held = mServer.FindAccount(DataManager.Instance.UserInfo.AccountID);
        int scoreBefore = held.Score;
        int goldBefore = held.Role.game_money;
        ReplyScoreRaffleResultMsg reply = null;
        CallCenter.Instance.GetModule<IScoreMall>().ScoreRaffle(delegate(CallCenter.ResultType res, int err, ReplyScoreRaffleResultMsg r)
        {
            reply = r;
        }, null);
        TestClient.PumpUntil(() => reply != null);
        Assert.Equal(0, reply.Ret);
        Assert.Equal(scoreBefore - reply.raffleCost, held.Score);
        Assert.Equal(goldBefore + reply.RewardInfos[0].Count, DataManager.Instance.CharInfo.game_money);
    }
}
