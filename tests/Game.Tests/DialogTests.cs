/*
 * Tests for the message box, the priority queue of popups, notice boxes, errors on state switches,
 * the magic lamp's broadcast playback and photo and message sharing. Each test gets one message
 * box created in its constructor, and button presses are delivered to it by Click as OnClickBtn
 * messages. The popup manager is cleared at construction so that popups left by earlier tests do
 * not show first.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// 对话框、弹框队列、切换错误、神灯、分享
[Collection("server")]
public class DialogTests : LoggedInTest
{
    readonly MessageBox mBox;

    public DialogTests()
    {
        // 场景里的消息框
        mBox = TestClient.CreateMessageBox();
        PopupManager.Instance.Clear();
    }

    void Click(GameObject button)
    {
        // Delivers a button press the way the UI would, passing the pressed button's object to the
        // box.
        mBox.gameObject.SendMessage("OnClickBtn", button);
    }

    [Fact]
    public void MessageBoxOkCallsBackWithItsParam()
    {
        object got = null;
        // The value 7 given to Alert is handed back to the OK callback when OK is pressed.
        MessageBox.Alert("Shop", "Buy it?", "Yes", p => got = p, 7, "No", null, null);
        Assert.True(mBox.gameObject.activeSelf);
        Assert.Equal("Buy it?", mBox.sigleLabel.text);
        Assert.True(mBox.btnCancle.gameObject.activeSelf);

        Click(mBox.btnOK.gameObject);
        Assert.Equal(7, got);
        Assert.False(mBox.gameObject.activeSelf);
    }

    [Fact]
    public void PopupsShowOneAtATimeByPriority()
    {
        List<object> clicked = new List<object>();
        // The first popup shows at once, and later ones wait in order of priority. Here "high"
        // (20) comes before "low" (5), even though "low" was queued first.
        PopupMsgBox.Alert("", "first", "OK", p => clicked.Add(p), "first", 10);
        PopupMsgBox.Alert("", "low", "OK", p => clicked.Add(p), "low", 5);
        PopupMsgBox.Alert("", "high", "OK", p => clicked.Add(p), "high", 20);
        Assert.Equal("first", mBox.sigleLabel.text);

        Click(mBox.btnOK.gameObject);
        Assert.Equal("high", mBox.sigleLabel.text);
        Click(mBox.btnOK.gameObject);
        Assert.Equal("low", mBox.sigleLabel.text);
        Click(mBox.btnOK.gameObject);
        Assert.False(mBox.gameObject.activeSelf);
        Assert.Equal(new object[] { "first", "high", "low" }, clicked);
    }

    [Fact]
    public void NoticePopupClosesWithThePopupManager()
    {
        NoticeBox notice = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("NoticeBox"))).GetComponent<NoticeBox>();
        PopupNoticeBox.Alert("Notice", "Servers restart at six", "", null, null);
        Assert.True(notice.gameObject.activeSelf);
        // Clearing the popup manager also hides an open notice box.
        PopupManager.Instance.Clear();
        Assert.False(notice.gameObject.activeSelf);
    }

    [Fact]
    public void SwitchWhosePreRequestFailsShowsItsError()
    {
        MainStateManager.Instance.SwitchState(MainStateManager.State.Lobby);
        // Closes any open box before the switch that is under test.
        MessageBox.OnClose();
        // 准备界面先取米大师支付状态, 未支付也照样切换, 报告一次; 它的回调不再由下一次切换触发
        int calls = 0;
        SwitchStateHelper.SwitchState(MainStateManager.State.PrepareUI, (res, ret) => calls++);
        Assert.Equal(MainStateManager.State.PrepareUI, MainStateManager.Instance.CurState.state);
        // 没有订下婚礼: 服务器拒绝举办
        int err = 0;
        SwitchStateHelper.SwitchState(MainStateManager.State.Wedding, (res, ret) => err = ret);
        TestClient.PumpUntil(() => mBox.gameObject.activeSelf);
        // 错误码的文字取自语言表
        Assert.Equal("对象不存在", mBox.sigleLabel.text);
        Assert.Equal((int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT, err);
        // The first switch's callback ran only once, so the failed second switch did not call it
        // again.
        Assert.Equal(1, calls);
        // The refused switch leaves the current state unchanged.
        Assert.Equal(MainStateManager.State.PrepareUI, MainStateManager.Instance.CurState.state);
    }

    [Fact]
    public void MessageAndRankWindowSwitchErrorsShowAndReport()
    {
        MainStateManager.Instance.SwitchState(MainStateManager.State.Lobby);
        MessageBox.OnClose();
        mServer.ForcedErrors[typeof(RequestContactGetRequest)] = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_MONEY;
        SwitchStateHelper.SwitchState(MainStateManager.State.MessageMainWindow, null);
        TestClient.PumpUntil(() => mBox.gameObject.activeSelf);
        Assert.Equal("金币不足", mBox.sigleLabel.text);
        // An error box shows only the OK button.
        Assert.False(mBox.btnCancle.gameObject.activeSelf);
        Click(mBox.btnOK.gameObject);

        mServer.ForcedErrors[typeof(RequestGetNewRankInfo)] = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
        int ret = 0;
        SwitchStateHelper.SwitchState(MainStateManager.State.RankMainWindow, (res, r) => ret = r);
        TestClient.PumpUntil(() => ret != 0);
        Assert.Equal("对象不存在", mBox.sigleLabel.text);
        // The failed switch to the rank window leaves the game in the lobby.
        Assert.Equal(MainStateManager.State.Lobby, Current);
    }

    [Fact]
    public void MagicLampPlaysTheLinesTheServerReturns()
    {
        GameObject go = new GameObject("lamp");
        TheMagicLampQuerry querry = go.AddComponent<TheMagicLampQuerry>();
        // Start is sent by hand, since nothing else calls it here.
        go.SendMessage("Start");
        UILabel label = querry.magicLampPlay.mContentTrans.GetComponent<UILabel>();
        // 一条放完: 展开、停留、滚动、淡出、空闲
        System.Action playOne = delegate()
        {
            for (int i = 0; i < 5; i++)
            {
                // Each call advances time by 10 seconds and runs one Update, so one line is given
                // 50 seconds across its five phases.
                Time.time += 10;
                querry.magicLampPlay.gameObject.SendMessage("Update");
            }
        };

        Time.time = 0;
        // LateUpdate at time 0 fetches the first list of lines.
        go.SendMessage("LateUpdate");
        TestClient.PumpUntil(() => label.text != null);
        Assert.Equal("[ff9900]Kiki[-] got the Star Dress!", label.text);
        playOne();
        Assert.Equal("[ff9900]Lulu[-] reached level 30!", label.text);

        // 服务器推来的两条大喇叭依次排在正在放的这条之后, 其间取到的列表不丢掉它们
        int sent = 0;
        CallCenter.Instance.GetModule<IBigHorn>().SendHornMessage("Dance with me", (ret, num) => sent++);
        CallCenter.Instance.GetModule<IBigHorn>().SendHornMessage("Sing with me", (ret, num) => sent++);
        TestClient.PumpUntil(() => sent == 2);
        // Time is moved 120 seconds ahead before each LateUpdate that is expected to fetch the
        // list again.
        Time.time += 120;
        go.SendMessage("LateUpdate");
        // The fetch is over once no request is in progress; the line playing at that moment must
        // stay on screen.
        TestClient.PumpUntil(() => !CallCenter.Instance.IsProcessingRequest);
        Assert.Equal("[ff9900]Lulu[-] reached level 30!", label.text);
        playOne();
        Assert.Equal(DataManager.Instance.CharInfo.nick + ": Dance with me", label.text);
        playOne();
        string horn = DataManager.Instance.CharInfo.nick + ": Sing with me";
        Assert.Equal(horn, label.text);

        // 再取列表: 服务器只给上次之后的广播, 放过的不再重放
        Time.time += 120;
        go.SendMessage("LateUpdate");
        TestClient.PumpUntil(() => !CallCenter.Instance.IsProcessingRequest);
        playOne();
        // After the refetch and one more play, the last horn is still shown because nothing new
        // was queued.
        Assert.Equal(horn, label.text);
    }

    [Fact]
    public void SharePhotoShootsTheCamerasAndSharesTheShot()
    {
        ShareSrc share = new GameObject("share").AddComponent<ShareSrc>();
        GameObject btn = new GameObject("btn");
        // One camera to shoot and one button, which must be active again after sharing.
        share.InitSharePhoto(new List<Camera> { new GameObject("cam").AddComponent<Camera>() }, new List<Transform> { btn.transform });
        int shared = 0;
        share.SetDisableBtnCallback(() => shared++);
        bool after = false;
        share.SharePhoto(ShareSrc.ShareTo.Circle, "TAG_WORLD_VS_RESULT", ShareSrc.ShareContent.WorldVSResult, null, () => after = true);

        // The after-callback has run, the button is active again, the photo effect is hidden and
        // the share counter has counted exactly once.
        Assert.True(after);
        Assert.True(btn.activeSelf);
        Assert.False(share.TakePhotoEffectTrans.gameObject.activeSelf);
        Assert.Equal(1, shared);
    }

    [Fact]
    public void ShareThroughTheChooserReachesItsCallback()
    {
        ShareSrc share = new GameObject("share").AddComponent<ShareSrc>();
        int shared = 0;
        share.SetDisableBtnCallback(() => shared++);
        ShareBoxSrc box = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("ShareBoxSrc"))).GetComponent<ShareBoxSrc>();
        // Clears the one-time share flag, which an earlier test may have set.
        ShareBoxSrc.ResetSharedFlag();
        MainStateManager.Instance.SwitchState(MainStateManager.State.Empty);
        ShareBoxSrc.Show(p => share.ShareMessage((ShareSrc.ShareTo)p, "Star Dress", "I got it!", "TAG_CARD", ShareSrc.ShareContent.UserInfo), ShareSrc.ShareTo.Friend, null, null);
        // Start is sent by hand, and the friend-share icon is shown for a Friend target.
        box.gameObject.SendMessage("Start");
        Assert.True(box.QQShareToOneIcon.gameObject.activeSelf);

        box.gameObject.SendMessage("ShareToOne");
        Assert.Equal(1, shared);
        Assert.False(box.gameObject.activeSelf);
        // 只能分享给好友一次
        box.gameObject.SendMessage("ShareToOne");
        // A second share to a friend does not reach the callback.
        Assert.Equal(1, shared);

        // 回到大厅再打开: 第一帧不会因界面变了而关闭
        MainStateManager.Instance.SwitchState(MainStateManager.State.Lobby);
        ShareBoxSrc.Show(null, null, null, null);
        // The first Update after reopening in the lobby must leave the box open.
        box.gameObject.SendMessage("Update");
        Assert.True(box.gameObject.activeSelf);
    }
}
