using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;
using Xunit;

// 模块和服务器替身剩下的修正: 传说服装升星, 冒险模块的分享和上传
[Collection("server")]
public class ModuleLeftoverTests : IDisposable
{
    readonly GameServer mServer = new GameServer();

    public ModuleLeftoverTests()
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
    public void StarBreakThroughWaitsOrIsSpedUpWithDiamonds()
    {
        bool listed = false;
        CallCenter.Instance.GetNPCBPList(() => listed = true);
        TestClient.PumpUntil(() => listed);
        IRareBpt rare = CallCenter.Instance.GetModule<IRareBpt>();
        int id = ((RareBptData)rare.RareBptList[0]).id;
        JsonElement next = mServer.Data.GetProperty("rare_cloth_stars").GetProperty(id.ToString())[1].GetProperty("break_data");
        int gold = DataManager.Instance.CharInfo.game_money;
        int diamond = DataManager.Instance.CharInfo.diamond;

        int error = -1;
        List<RareBptData> stars = null;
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
        Assert.Equal(gold - next.GetProperty("break_price").GetInt32(), DataManager.Instance.CharInfo.game_money);

        error = -1;
        rare.RequestQuerryPromoteStarLevel(id, (res, err, cur, list, p) => error = err, null);
        TestClient.PumpUntil(() => error != -1);
        Assert.Equal(GameServer.ERROR_NOT_FINISHED, error);
        Assert.False(rare.BreakThroFinished);

        int star = 0;
        rare.RequestAccelPromoteStarLevel(id, (res, err, cur, list, p) => star = cur, null);
        TestClient.PumpUntil(() => star != 0);
        Assert.Equal(2, star);
        Assert.Equal(diamond - next.GetProperty("accelerate_price").GetInt32(), DataManager.Instance.CharInfo.diamond);
        Assert.Equal(2, mServer.FindAccount(DataManager.Instance.UserInfo.AccountID).RareClothes[0].star);
    }

    [Fact]
    public void ShareToOneFriendReachesTheServerAndNamesTheFriend()
    {
        JsonElement npc = mServer.Data.GetProperty("social").GetProperty("npcs")[0];
        ShareSrc share = new GameObject("share").AddComponent<ShareSrc>();
        int ret = -2;
        string msg = null;
        object param = null;
        share.ShareMessageToSomeOne(npc.GetProperty("accid").GetInt64(), "Star Dress", "TAG_CARD", "I got it!", "", 0, delegate(CallCenter.ResultType res, int r, string m, object p)
        {
            ret = r;
            msg = m;
            param = p;
        });
        TestClient.PumpUntil(() => ret != -2);
        Assert.Equal(0, ret);
        Assert.Equal(npc.GetProperty("nick").GetString(), msg);
        Assert.Equal(npc.GetProperty("accid").GetInt64(), param);

        ret = -2;
        share.ShareMessageToSomeOne(1, "Star Dress", "TAG_CARD", "I got it!", "", 0, (res, r, m, p) => ret = r);
        TestClient.PumpUntil(() => ret != -2);
        Assert.Equal(GameServer.ERROR_NOT_FOUND, ret);
    }

    [Fact]
    public void FileIsUploadedInPartsAndGetsItsAddressWhenWhole()
    {
        IAdventure adventure = CallCenter.Instance.GetModule<IAdventure>();
        int received = -1;
        string address = null;
        OnUploadFileCallback done = delegate(CallCenter.ResultType res, int ret, int size, string msg, object p)
        {
            received = size;
            address = msg;
        };
        adventure.UploadFile(0, 5, new byte[] { 1, 2, 3 }, done, null);
        TestClient.PumpUntil(() => received != -1);
        Assert.Equal(3, received);
        Assert.Null(address);

        received = -1;
        adventure.UploadFile(3, 5, new byte[] { 4, 5 }, done, null);
        TestClient.PumpUntil(() => received != -1);
        Assert.Equal(5, received);
        Assert.NotNull(address);
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, mServer.FindAccount(DataManager.Instance.UserInfo.AccountID).Upload.ToArray());
    }
}
