using System.Collections.Generic;
using Xunit;

// 排行/道具/商城/积分商城/传说服装 模块对着服务器替身
[Collection("server")]
public class Modules2Tests : LoggedInTest
{
    [Fact]
    public void ChallengeToAPlayerWhoTurnedChallengesOffIsRefused()
    {
        int set = -1;
        // Challenges are turned off first, then another account tries to challenge this player.
        CallCenter.Instance.GetModule<IAdventure>().SetAcceptChallenge(false, (ret, accepted) => set = ret, null);
        TestClient.PumpUntil(() => set != -1);

        // 另一个账号向不接受挑战的玩家发起挑战: 被拒绝
        long me = DataManager.Instance.CharInfo.accid;
        CallCenter.Instance.Close();
        // mKey + 1 gives a different unique key, so a second account logs in.
        TestClient.LoginAs(mServer, mKey + 1);
        int refused = -2;
        CallCenter.Instance.GetModule<IAdventure>().RequestChaFrd(new RequestChaFrdEnterGame { rivalId = me, song_id = 101, difficulty = 1 }, r => refused = r.errorCode);
        TestClient.PumpUntil(() => refused != -2);
        Assert.Equal((int)MOBILE_SERVER_RESULT.MOBILE_ERROR_PLAYER_CLOSED_CHALLENGE, refused);
    }

    [Fact]
    public void RequestBeforeLoginGetsTheSessionError()
    {
        CallCenter.Instance.Close();
        // The client connects but does not log in, so the server sees no session.
        CallCenter.Instance.Connect("127.0.0.1", mServer.Port);
        TestClient.PumpUntil(() => CallCenter.Instance.IsConnected);
        // 0 serves as the sentinel because the expected session error is nonzero.
        int ret = 0;
        CallCenter.Instance.GetModule<IRank>().GetNewRank(default(RankType), false, 0, 0f, (r, v, i, a, d, w) => ret = r);
        TestClient.PumpUntil(() => ret != 0);
        Assert.Equal((int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR, ret);
    }

    [Fact]
    public void SongRankIsServedFromCacheUntilReset()
    {
        IRank rank = CallCenter.Instance.GetModule<IRank>();
        int ret = -2;
        SongRankLoaded done = (nRet, infos, t, st, stage, diff) => ret = nRet;
        rank.GetSongRank(default(GameModeType), SongRank.SongRankGlobal, default(SongRankSubType), 101, 1, done);
        TestClient.PumpUntil(() => ret != -2);
        Assert.Equal(0, ret);

        ret = -2;
        rank.GetSongRank(default(GameModeType), SongRank.SongRankGlobal, default(SongRankSubType), 101, 1, done);
        Assert.Equal(0, ret);       // 缓存: 不发请求, 立即回调

        // The reset identifier matches the query above: global rank, song 101, difficulty 1.
        rank.ResetNeedQuerryMusicRank(new SongRankIdentifier((int)SongRank.SongRankGlobal, 101, 1, 0, 0));
        ret = -2;
        rank.GetSongRank(default(GameModeType), SongRank.SongRankGlobal, default(SongRankSubType), 101, 1, done);
        Assert.Equal(-2, ret);      // 重新请求
        TestClient.PumpUntil(() => ret != -2);
    }

    [Fact]
    public void BuyPropTakesGoldAndShowsInNextList()
    {
        IProp prop = CallCenter.Instance.GetModule<IProp>();
        int err = -1;
        prop.BuyProp(1, (res, e, id, n, item) => err = e, null);
        TestClient.PumpUntil(() => err != -1);
        Assert.Equal(0, err);
        MobileCharInfo held = mServer.FindAccount(DataManager.Instance.UserInfo.AccountID).Role;
        Assert.Equal(held.game_money, DataManager.Instance.CharInfo.game_money);
        // The purchase spent gold below the role's starting amount in the server data.
        Assert.True(held.game_money < mServer.Data.GetProperty("role").GetProperty("game_money").GetInt32());

        List<PropInfo> props = null;
        // Forcing expiry makes the next list be fetched rather than served from the cache.
        prop.ForceExpired();
        prop.GetPropsInfo((res, e, list) => props = list, null);
        TestClient.PumpUntil(() => props != null);
        Assert.Equal(1, props.Find(p => p.Id == 1).Num);

        // 1000 - 300 金币, 不够买 5000 的道具: 回调收到回复的错误码
        CallCenter.ResultType result = CallCenter.ResultType.TIMEOUT;
        err = -1;
        prop.BuyProp(2, delegate(CallCenter.ResultType res, int e, int id, int n, ItemResult item)
        {
            result = res;
            err = e;
        }, null);
        TestClient.PumpUntil(() => err != -1);
        Assert.Equal(CallCenter.ResultType.SUCCEED, result);
        Assert.Equal(GameServer.ERROR_NOT_ENOUGH_GOLD, err);
    }

    [Fact]
    public void ShopListByTagRefetchesOnlyWhenDue()
    {
        IShop shop = CallCenter.Instance.GetModule<IShop>();
        List<ShopItem> items = null;
        shop.GetShopItem((DressTagType)2, 0, (res, err, list, p) => items = list, null);
        TestClient.PumpUntil(() => items != null);
        Assert.Equal(2001, Assert.Single(items).commodity.item_type_id);

        // From here every list request fails with 9, so a 0 can only come from the local list.
        mServer.ForcedErrors[typeof(RequestGetCommodityList)] = 9;
        int error = -1;
        shop.GetShopItem((DressTagType)2, 0, (res, err, list, p) => error = err, null);
        Assert.Equal(0, error);     // 未到期: 本地列表
        shop.GetShopItem((DressTagType)2, 1, (res, err, list, p) => error = err, null);
        TestClient.PumpUntil(() => error == 9);     // 同一标签的另一页: 请求
        error = -1;
        shop.GetShopItem((DressTagType)1, 0, (res, err, list, p) => error = err, null);
        TestClient.PumpUntil(() => error == 9);     // 另一个标签从未获取: 请求
    }

    [Fact]
    public void ScoreMallExchangeTakesScore()
    {
        MyScoreMallUIResult mall = null;
        CallCenter.Instance.GetMyScoreMall((res, err, r, p) => mall = r, null);
        TestClient.PumpUntil(() => mall != null);
        // The score starts at 500. Exchanging item 1 leaves 300, a cost of 200.
        Assert.Equal(500, mall.selfScore);

        ReplyExchangeShopItemResultMsg reply = null;
        CallCenter.Instance.GetModule<IScoreMall>().ExchangeScoreMallItem(1, (res, err, r) => reply = r, null);
        TestClient.PumpUntil(() => reply != null);
        Assert.Equal(300, reply.score);
        // The module's cached score is updated too, not only the reply.
        Assert.Equal(300, CallCenter.Instance.GetModule<IScoreMall>().MyScoreMallInfosMsg.selfScore);
    }

    [Fact]
    public void RareClothListAndLevelUp()
    {
        bool listed = false;
        CallCenter.Instance.GetNPCBPList(() => listed = true);
        TestClient.PumpUntil(() => listed);
        IRareBpt rare = CallCenter.Instance.GetModule<IRareBpt>();
        RareBptData cloth = (RareBptData)rare.RareBptList[0];
        Assert.Equal("Phoenix dress", cloth.name);

        int level = 0;
        int error = -1;
        rare.RequestPromoteBptLevel(cloth.id, 3, delegate(CallCenter.ResultType res, int err, int cur, List<RareBptData> list, object p)
        {
            error = err;
            level = cur;
        }, null);
        TestClient.PumpUntil(() => error != -1);
        Assert.Equal(0, error);
        Assert.Equal(3, level);
        Assert.Equal(3, cloth.cur_bpt_level);
    }
}
