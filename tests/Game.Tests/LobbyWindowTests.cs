using System;
using UnityEngine;
using Xunit;

// 邮件, 大喇叭, 活动中心, 日常活跃 窗口: 由加载器进入, 对着服务器替身
[Collection("server")]
public class LobbyWindowTests : LoggedInTest
{
    [Fact]
    public void MailWindowListsFriendMailsAndDrawsOne()
    {
        MailUI window = TestClient.EnterWindow<MailUI>();
        // The list is filled from a server reply, so the test waits for both friend mails before
        // reading the counters.
        TestClient.PumpUntil(() => window.gameObject.GetComponentsInChildren<friendMailItemSrc>(true).Length == 2);
        Assert.Equal("2", window.FriendMailNumTex.text);
        Assert.Equal("3", window.SystemMailNumTex.text);
        int money = mServer.FindAccount(10001).Role.game_money;

        friendMailItemSrc item = window.gameObject.GetComponentsInChildren<friendMailItemSrc>(true)[0];
        // Start is sent by hand so the item sets up its icon from its mail data.
        item.gameObject.SendMessage("Start");
        Assert.Equal("RewardGold", item.mItemIcon.spriteName);
        item.gameObject.SendMessage("OnClickDrawSingleMailReward");
        TestClient.PumpUntil(() => window.gameObject.GetComponentsInChildren<friendMailItemSrc>(true).Length == 1);
        Assert.Equal("1", window.FriendMailNumTex.text);
        // Drawing removes the mail, lowers the counter to 1 and adds the mail's gift count to the
        // server's gold.
        Assert.Equal(money + item.mMailItemdata.MailGiftsCounts, mServer.FindAccount(10001).Role.game_money);
    }

    [Fact]
    public void ActivityCentreShowsRedDotsAndDrawsAnActivityReward()
    {
        ActivityCenterUI window = TestClient.EnterWindow<ActivityCenterUI>();
        // The three red-dot labels each show 1 before anything is drawn.
        TestClient.PumpUntil(() => window.gameObject.GetComponentsInChildren<ActivityCenListItem>(true).Length == 2);
        Assert.Equal("1", window.dailyTaskNum.text);
        Assert.Equal("1", window.dailyActivityNumLabel1.text);
        Assert.Equal("1", window.activityCenterLabel2.text);
        Account account = mServer.FindAccount(10001);
        int money = account.Role.game_money;

        // 可领取的活动排在最前, 显示它的奖励
        ActivityCenListItem item = window.gameObject.GetComponentsInChildren<ActivityCenListItem>(true)[0];
        // The first item is the drawable activity, with a reward of 200.
        Assert.Equal("200", item.numOrTime1.text);
        item.gameObject.SendMessage("OnClickDrawReward");
        TestClient.PumpUntil(() => window.activityCenterLabel2.text == "0");
        // Status 2 on the server marks activity 1 as drawn; gold rises by 200 there and in the
        // client's copy.
        Assert.Equal(2, account.ActivityStatus[1]);
        Assert.Equal(money + 200, account.Role.game_money);
        Assert.Equal(account.Role.game_money, DataManager.Instance.CharInfo.game_money);

        // 已领取过: 再领被拒绝, 不再发奖励
        MessageBox box = TestClient.CreateMessageBox();
        // A second draw is refused with a failure message and pays nothing more.
        item.gameObject.SendMessage("OnClickDrawReward");
        TestClient.PumpUntil(() => box.sigleLabel.text == "领取失败");
        Assert.Equal(money + 200, account.Role.game_money);
    }

    [Fact]
    public void DailyActivityBoxIsDrawn()
    {
        ActivityCenterUI window = TestClient.EnterWindow<ActivityCenterUI>();
        window.gameObject.SendMessage("OnClickDayActivity");
        DayActivityUI day = window.panelDayActivity;
        // The test waits for the three reward boxes; an activity value of 40 makes the get-reward
        // button visible.
        TestClient.PumpUntil(() => day.gameObject.GetComponentsInChildren<DayActivityBoxItem>(true).Length == 3);
        Assert.Equal("40", day.activeValueLabel.text);
        Assert.True(day.rewardGetButton.gameObject.activeSelf);
        Account account = mServer.FindAccount(10001);
        int money = account.Role.game_money;

        day.gameObject.SendMessage("OnClickGetReward");
        TestClient.PumpUntil(() => CallCenter.Instance.GetModule<IActivityCenter>().GetDailyActivityInfos().rewardInfoList[0].hasGet);
        // Box 30 is recorded as drawn, gold rises by 300, and the button hides.
        Assert.Contains(30, account.DrawnBoxes);
        Assert.Equal(money + 300, account.Role.game_money);
        Assert.False(day.rewardGetButton.gameObject.activeSelf);
    }

    static HornSubWindow EnterHorn()
    {
        // Waits until the horn window has built its single sub-window and returns it.
        BigHornWindow window = TestClient.EnterWindow<BigHornWindow>();
        TestClient.PumpUntil(() => window.gameObject.GetComponentsInChildren<HornSubWindow>(true).Length == 1);
        return window.gameObject.GetComponentsInChildren<HornSubWindow>(true)[0];
    }

    [Fact]
    public void HornMessageIsSentAndListed()
    {
        HornSubWindow horn = EnterHorn();
        horn.input.value = "Dance with me tonight";
        horn.gameObject.SendMessage("OnClickSendButton");
        TestClient.PumpUntil(() => Array.Exists(horn.gameObject.GetComponentsInChildren<HornListItem>(true), i => i.contentLabel.text == "Dance with me tonight"));
        // After sending, the client's horn count reads 2, matching the server.
        TestClient.PumpUntil(() => horn.hornNum.text == "2");
        Assert.Equal(2, mServer.FindAccount(10001).HornNum);

        // 喇叭用完: 去商店买, 商店的返回回到大喇叭
        SwitchStateHelper.SwitchState(MainStateManager.State.BigHorn, null);
        TestClient.PumpUntil(() => Current == MainStateManager.State.BigHorn);
        // With no horns left, sending switches to the shop; going back from the shop returns to
        // the horn state.
        mServer.FindAccount(10001).HornNum = 0;
        horn.input.value = "One more";
        horn.gameObject.SendMessage("OnClickSendButton");
        TestClient.PumpUntil(() => Current == MainStateManager.State.BuyProp);
        TestClient.EnterWindow<BuyPropUI>().gameObject.SendMessage("OnClickGoBack");
        Assert.Equal(MainStateManager.State.BigHorn, Current);
    }

    [Fact]
    public void HornSentByAnotherAccountIsPushedIntoTheList()
    {
        HornSubWindow horn = EnterHorn();
        // 另一个账号从自己的连接登录并发喇叭
        NetConnection other = new NetConnection();
        // A second raw connection logs in as a new account (tick-based key) and sends a horn with
        // its own request ids. The message is pushed into this client's list without any request
        // from it.
        other.Connect("127.0.0.1", mServer.Port);
        TestClient.PumpUntil(() => other.State == NetConnection.ConnState.Connected);
        EventMobileLogin login = new EventMobileLogin();
        login.login_info = new MSDK.MSDKAuthInfo();
        login.login_info.lUniqueKey = DateTime.UtcNow.Ticks;
        other.Send(MessageRegister.GetId(typeof(EventMobileLogin)), 1, BaseUtil.ProtoBufSerializer.Serialize(login));
        RequestSendTrumpetRequest send = new RequestSendTrumpetRequest();
        send.text = "Anyone for a duet";
        other.Send(MessageRegister.GetId(typeof(RequestSendTrumpetRequest)), 2, BaseUtil.ProtoBufSerializer.Serialize(send));
        TestClient.PumpUntil(() => Array.Exists(horn.gameObject.GetComponentsInChildren<HornListItem>(true), i => i.contentLabel.text == "Anyone for a duet"));
        other.Close();
    }

    [Fact]
    public void EmptyHornMessageIsNotSent()
    {
        HornSubWindow horn = EnterHorn();
        // Waits for earlier requests to finish, so a pending request afterwards could only come
        // from this send.
        TestClient.PumpUntil(() => !CallCenter.Instance.IsProcessingRequest);
        horn.input.value = "";
        horn.gameObject.SendMessage("OnClickSendButton");
        // 没有发出请求
        Assert.False(CallCenter.Instance.IsProcessingRequest);
    }
}
