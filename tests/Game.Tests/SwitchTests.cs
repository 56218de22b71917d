/*
 * Checks the helper that switches screens only after each target's pre-request has replied.
 * Results come in through callbacks while PumpUntil drives CallCenter, and the current state is
 * read through LoggedInTest.Current. Failures are also covered: a closed connection, a request the
 * server is forced to refuse, and backing out of the pre-game panel and shop.
 */
using Xunit;

// 界面切换: 目标状态的请求回复之后才切换
[Collection("server")]
public class SwitchTests : LoggedInTest
{
    [Fact]
    public void SwitchesOnlyAfterThePreRequestReplies()
    {
        // The destinations are visited in sequence, each switch starting from where the previous
        // one ended.
        MainStateManager.State[] dests = { MainStateManager.State.ScoreMall, MainStateManager.State.RankPanel,
            MainStateManager.State.WorldMatchList, MainStateManager.State.UserInfo, MainStateManager.State.ChatContent };
        foreach (MainStateManager.State dest in dests)
        {
            MainStateManager.State before = Current;
            CallCenter.ResultType? result = null;
            // ChatContent goes through SwitchState with two extra arguments and pushes nothing;
            // every other destination pushes the state it leaves.
            if (dest == MainStateManager.State.ChatContent)
                SwitchStateHelper.SwitchState(dest, (res, ret) => result = res, true, 900002L);
            else
                SwitchStateHelper.SwitchStateAndPushOld(dest, (res, ret) => result = res);
            // Right after the call, before any pumping, the screen has not changed yet.
            Assert.Equal(before, Current);
            TestClient.PumpUntil(() => result != null && Current == dest);
            Assert.Equal(CallCenter.ResultType.SUCCEED, result);
        }
        // WorldMatchList was pushed last, when leaving it for UserInfo, so index 0 holds the
        // newest pushed state.
        Assert.Equal(MainStateManager.State.WorldMatchList, MainStateManager.Instance.OldStates[0].state);
        // The world-match reply filled the versus list along the way.
        Assert.NotNull(DataManager.Instance.VersusListUI.mVersusListItems[0].RivalName);
    }

    [Fact]
    public void ReportNetResultOnFailure()
    {
        CallCenter.ResultType? result = null;
        SwitchStateHelper.SwitchState(MainStateManager.State.WorldMap, (res, ret) => result = res);
        CallCenter.Instance.Close();
        // Close reports TASKFAILED to the pending request during the call itself; no pumping is
        // needed.
        Assert.Equal(CallCenter.ResultType.TASKFAILED, result);
    }

    [Fact]
    public void PreRequestRefusedReportsAndStays()
    {
        TestClient.CreateMessageBox();
        MainStateManager.Instance.SwitchState(MainStateManager.State.Lobby);
        // 好友奖励列表被拒: 报告错误码, 留在原界面
        mServer.ForcedErrors[typeof(RequestGetFriendShipRewardList)] = GameServer.ERROR_NOT_FOUND;
        // 0 is never a failure code here, so any nonzero value ends the wait.
        int ret = 0;
        SwitchStateHelper.SwitchState(MainStateManager.State.Astrology, (res, r) => ret = r);
        TestClient.PumpUntil(() => ret != 0);
        Assert.Equal(GameServer.ERROR_NOT_FOUND, ret);
        Assert.Equal(MainStateManager.State.Lobby, Current);
    }

    [Fact]
    public void BackWhileTheGameStartsLeavesThePreGamePanel()
    {
        MainStateManager.Instance.SwitchState(MainStateManager.State.Lobby);
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyInGamePropUI, null);
        TestClient.PumpUntil(() => Current == MainStateManager.State.BuyInGamePropUI);
        BuyInGamePropPanelScr panel = TestClient.EnterWindow<BuyInGamePropPanelScr>();
        MessageBox box = TestClient.CreateMessageBox();
        panel.OnClickStart();
        // Back is pressed while the start is still under way, which brings up a confirmation
        // instead of leaving at once.
        panel.OnBackClicked();
        Assert.Equal("正在进入游戏, 确定返回吗?", box.sigleLabel.text);
        box.gameObject.SendMessage("OnClickBtn", box.btnOK.gameObject);
        // Confirming returns to the lobby at once, without pumping.
        Assert.Equal(MainStateManager.State.Lobby, Current);
    }

    [Fact]
    public void BackFromTheShopAndThePreGamePanelReachesTheLobby()
    {
        MainStateManager.Instance.SwitchState(MainStateManager.State.Lobby);
        // The stack depth is noted so the test can check that every push is undone on the way
        // back.
        int depth = MainStateManager.Instance.OldStates.Length;
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyInGamePropUI, null);
        BuyInGamePropPanelScr panel = TestClient.EnterWindow<BuyInGamePropPanelScr>();

        // 体力不够开局: 去道具商店
        MessageBox box = TestClient.CreateMessageBox();
        // HP is set to 0 on the server role, so starting the round fails for lack of it.
        mServer.FindAccount(DataManager.Instance.CharInfo.accid).Role.hp = 0;
        panel.OnClickStart();
        // The prompt is confirmed only after the start animation ends.
        TestClient.PumpUntil(() => !BuyInGamePropPanelScr.IsInStartAnimationState);
        box.gameObject.SendMessage("OnClickBtn", box.btnOK.gameObject);
        TestClient.PumpUntil(() => Current == MainStateManager.State.BuyProp);

        TestClient.EnterWindow<BuyPropUI>().gameObject.SendMessage("OnClickGoBack");
        Assert.Equal(MainStateManager.State.BuyInGamePropUI, Current);
        panel.OnBackClicked();
        Assert.Equal(MainStateManager.State.Lobby, Current);
        // Same depth as before: going back from the shop and from the panel popped what each push
        // added.
        Assert.Equal(depth, MainStateManager.Instance.OldStates.Length);
    }
}
