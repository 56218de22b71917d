using System;
using System.Collections.Generic;
using System.Text.Json;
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
}
