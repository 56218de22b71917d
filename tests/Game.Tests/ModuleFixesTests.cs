using System;
using Xunit;

// 模块、切换和服务器替身的修正
[Collection("server")]
public class ModuleFixesTests : IDisposable
{
    readonly GameServer mServer = new GameServer();

    public ModuleFixesTests()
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
    public void FailedPreRequestReportsItsErrorToItsOwnCallbackOnly()
    {
        MainStateManager.Instance.SwitchState(MainStateManager.State.Lobby);
        mServer.ForcedErrors[typeof(RequestGetScoreMallInfoMsg)] = GameServer.ERROR_NOT_FOUND;
        int calls = 0;
        int err = 0;
        SwitchStateHelper.SwitchState(MainStateManager.State.ScoreMall, delegate(CallCenter.ResultType res, int ret)
        {
            calls++;
            err = ret;
        });
        TestClient.PumpUntil(() => calls > 0);
        Assert.Equal(MainStateManager.State.Lobby, MainStateManager.Instance.CurState.state);

        SwitchStateHelper.SwitchState(MainStateManager.State.WorldMatchList, null);
        TestClient.PumpUntil(() => MainStateManager.Instance.CurState.state == MainStateManager.State.WorldMatchList);
        Assert.Equal(1, calls);
        Assert.Equal(GameServer.ERROR_NOT_FOUND, err);
    }

    [Fact]
    public void WalletShowsWhatTheServerHoldsAfterABuy()
    {
        int err = -1;
        CallCenter.Instance.GetModule<IProp>().BuyProp(1, delegate(CallCenter.ResultType res, int e, int id, int n, ItemResult item)
        {
            err = e;
        }, null);
        TestClient.PumpUntil(() => err != -1);
        Assert.Equal(0, err);
        MobileCharInfo held = mServer.FindAccount(DataManager.Instance.UserInfo.AccountID).Role;
        Assert.Equal(held.game_money, DataManager.Instance.CharInfo.game_money);
        Assert.True(held.game_money < mServer.Data.GetProperty("role").GetProperty("game_money").GetInt32());
    }
}
