using System;
using System.Collections.Generic;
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
        // 米大师未支付: 准备界面的切换不会有结果, 它的回调也不能由下一次切换触发
        SwitchStateHelper.SwitchState(MainStateManager.State.PrepareUI, delegate(CallCenter.ResultType res, int ret)
        {
            calls++;
        });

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

    [Fact]
    public void PriceTheClientSendsIsIgnored()
    {
        int err = -1;
        int gold = 0;
        int diamonds = 0;
        // 1000 金币的价格在服务器上是 10 钻石; 客户端说 0
        CallCenter.Instance.GetModule<IProp>().RequestBuyGoldProp(2, 0, (int)BuyPropType.Gold, 1000, delegate(CallCenter.ResultType res, int e, int g, int d, int hp, object p)
        {
            err = e;
            gold = g;
            diamonds = d;
        }, null);
        TestClient.PumpUntil(() => err != -1);
        Assert.Equal(0, err);
        Assert.Equal(0, diamonds);
        Assert.Equal(2000, gold);
        Assert.Equal(0, DataManager.Instance.CharInfo.diamond);
    }

    [Fact]
    public void EmptyReplyListIsReadAsEmpty()
    {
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
}
