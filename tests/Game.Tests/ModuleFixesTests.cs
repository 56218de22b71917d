using System.Collections.Generic;
using System.Text.Json;
using Xunit;

// 模块和服务器替身的修正 (传说服装升星, 出售列表, 联系人格子, 积分抽奖)
[Collection("server")]
public class ModuleFixesTests : LoggedInTest
{
    [Fact]
    public void EmptyReplyListIsReadAsEmpty()
    {
        // Account 900004 has no chat messages; the callback must still get an empty list, not
        // null.
        List<ChatMessage> received = null;
        bool called = false;
        CallCenter.Instance.GetModule<INewUserCard>().GetNewChatMsgInfoList(900004, delegate(List<ChatMessage> msgs)
        {
            received = msgs;
            called = true;
        });
        TestClient.PumpUntil(() => called);
        Assert.NotNull(received);
        Assert.Empty(received);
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
        // The gold entry keeps its kind and its count from the server data, and 4 entries have a
        // nonzero kind.
        SellPropInfo gold = sold.Find(p => p.PropType == BuyPropType.Gold);
        Assert.Equal(mServer.Data.GetProperty("sell_props").GetProperty("gold")[0].GetProperty("Num").GetInt32(), gold.Num);
        Assert.Equal(4, sold.FindAll(p => p.PropType != 0).Count);
    }

    [Fact]
    public void BuyingContactSlotsReportsTheNewLimit()
    {
        IMessageWindow window = CallCenter.Instance.GetModule<IMessageWindow>();
        bool checkedIn = false;
        // The contact config is fetched first; buying is only tried after that reply has arrived.
        window.PreAddFriendRequest(delegate(int ret, ContactConfig config, int num, int bought)
        {
            checkedIn = true;
        });
        TestClient.PumpUntil(() => checkedIn);
        // 10 diamonds on the server pay for the slots; the new limit is the default plus the
        // bought number.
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
        // A chat with the first NPC from the server data makes it a recent contact.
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
        // The recent reply carries both lists: that NPC as the first contact and every week
        // challenge from the data.
        Assert.Equal(npc.GetProperty("nick").GetString(), contacts[0].nick);
        Assert.Equal(mServer.Data.GetProperty("week_challenges").GetProperty("list").GetArrayLength(), challs.Count);
    }

    [Fact]
    public void RaffleSpendsScoreForAListedReward()
    {
        Account held = mServer.FindAccount(DataManager.Instance.UserInfo.AccountID);
        // Score and gold are read before the raffle so both changes can be checked.
        int scoreBefore = held.Score;
        int goldBefore = held.Role.game_money;
        ReplyScoreRaffleResultMsg reply = null;
        CallCenter.Instance.GetModule<IScoreMall>().ScoreRaffle(delegate(CallCenter.ResultType res, int err, ReplyScoreRaffleResultMsg r)
        {
            reply = r;
        }, null);
        TestClient.PumpUntil(() => reply != null);
        Assert.Equal(0, reply.Ret);
        // Score drops by the reported cost, and the client's gold rises by the first reward's
        // count.
        Assert.Equal(scoreBefore - reply.raffleCost, held.Score);
        Assert.Equal(goldBefore + reply.RewardInfos[0].Count, DataManager.Instance.CharInfo.game_money);
    }

    [Fact]
    public void StarBreakThroughWaitsOrIsSpedUpWithDiamonds()
    {
        bool listed = false;
        // The list is loaded first so RareBptList holds the first rare cloth.
        CallCenter.Instance.GetNPCBPList(() => listed = true);
        TestClient.PumpUntil(() => listed);
        IRareBpt rare = CallCenter.Instance.GetModule<IRareBpt>();
        int id = ((RareBptData)rare.RareBptList[0]).id;
        // Entry 1 of this cloth's star data holds the break prices for the next star.
        JsonElement next = mServer.Data.GetProperty("rare_cloth_stars").GetProperty(id.ToString())[1].GetProperty("break_data");
        int gold = DataManager.Instance.CharInfo.game_money;
        int diamond = DataManager.Instance.CharInfo.diamond;

        int error = -1;
        List<RareBptData> stars = null;
        // The promote info must arrive before the promote request is sent.
        rare.RequestAllPromoteInfo(id, (result, itemId, p) => error = result.errorCode, null);
        TestClient.PumpUntil(() => error != -1);
        rare.RequestPromoteStarLevel(id, delegate(CallCenter.ResultType res, int err, int cur, List<RareBptData> list, object p)
        {
            error = err;
            stars = list;
        }, null);
        TestClient.PumpUntil(() => stars != null);
        Assert.Equal(0, error);
        Assert.Equal(5, stars.Count);
        // Starting the break returns 5 star entries and takes the break price in gold.
        Assert.Equal(gold - next.GetProperty("break_price").GetInt32(), DataManager.Instance.CharInfo.game_money);

        error = -1;
        rare.RequestQuerryPromoteStarLevel(id, (res, err, cur, list, p) => error = err, null);
        TestClient.PumpUntil(() => error != -1);
        // Queried at once, the break is not finished yet.
        Assert.Equal(GameServer.ERROR_NOT_FINISHED, error);
        Assert.False(rare.BreakThroFinished);

        int star = 0;
        // Speeding it up with diamonds completes star 2 on the client and on the server, and takes
        // the accelerate price.
        rare.RequestAccelPromoteStarLevel(id, (res, err, cur, list, p) => star = cur, null);
        TestClient.PumpUntil(() => star != 0);
        Assert.Equal(2, star);
        Assert.Equal(diamond - next.GetProperty("accelerate_price").GetInt32(), DataManager.Instance.CharInfo.diamond);
        Assert.Equal(2, mServer.FindAccount(DataManager.Instance.UserInfo.AccountID).RareClothes[0].star);
    }

    // 配对所选场次, 再开始: 回开始的结果
    static int PairAndStartWorldMatch(int round)
    {
        // Pairing has to succeed before starting; the start reply code is returned, with -2
        // meaning no reply yet.
        IAdventure adventure = CallCenter.Instance.GetModule<IAdventure>();
        WorldMatchEnterGame match = new WorldMatchEnterGame();
        match.RewardType = round;
        ReplyWorldMatchPairingResult paired = null;
        adventure.RequestWorldMatchPairing(match, (r, d) => paired = r);
        TestClient.PumpUntil(() => paired != null);
        Assert.Equal(0, paired.Result);
        int started = -2;
        adventure.RequestStartWorldMatch(match, (ret, r) => started = ret);
        TestClient.PumpUntil(() => started != -2);
        return started;
    }

    [Fact]
    public void WorldMatchStartTakesTheRoundsFeeAndIsRefusedWhenShort()
    {
        // 场次 11 的报名费 100 金币, 场次 12 的 5000
        Assert.Equal(0, PairAndStartWorldMatch(11));
        // The 5000 fee of round 12 is refused for lack of money. 900 gold left on both sides shows
        // only the 100 fee of round 11 was taken.
        Assert.Equal((int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_MONEY, PairAndStartWorldMatch(12));
        Assert.Equal(900, DataManager.Instance.CharInfo.game_money);
        Assert.Equal(900, mServer.FindAccount(DataManager.Instance.CharInfo.accid).Role.game_money);
    }
}
