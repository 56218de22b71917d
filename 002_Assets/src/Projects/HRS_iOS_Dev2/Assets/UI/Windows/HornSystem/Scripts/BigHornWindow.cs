/*
 * Hosts the big-horn window, which has two tabs: horn messages and system notices. OnEnterUI makes
 * this window the horn module's push handler, registers the module's message handler once and
 * opens the horn tab. That tab asks the server for the lock-screen horn list before showing the
 * horn sub-window. Both sub-windows are created from prefabs on first use and afterwards only
 * hidden and shown, so their state survives tab switches and leaving the UI.
 */
using UnityEngine;
using System.Collections.Generic;
using MSDK;
using BaseServer;
using hrs;
using BaseUtil;
using HRS.Report;
using Mimemex.Msg;
using UsSpecialEvent.StoryMain;
public class BigHornWindow : MonoBehaviour {
  
    public UIToggle[] toggleTags;
    public UISprite menu0SelectSpr;
    public UILabel menu0NormalLabel;
    public UILabel menu0SelectLabel;
    public UISprite menu1SelectSpr;
    public UILabel menu1NormalLabel;
    public UILabel menu1SelectLabel;
    public GameObject mLeftWindow;
    public LobbyMain mMain;
    private CommonTopBar mTopBar;

    private GameObject mHornSubWindow;
    private GameObject mNoticeSubWindow;
    private const string HornSubWindowRes = "UI/BigHorn/HornSubWindow";
    private const string NoticeSubWindowRes = "UI/BigHorn/SystemNoticeSubWindow";

    public void OnEnterUI()
    {
        IBigHorn horn = CallCenter.Instance.GetModule<IBigHorn>();
        // Set on every entry, so horn pushes reach the window instance that entered last.
        horn.HandleBigHornMessage = OnHandleBigHornMessageCallback;
        // The guard keeps the module from registering its handler more than once.
        if (!horn.IsRegistedMessage)
            horn.RegisterMessageHandler();
        OnSelect0Change();
    }

    public void OnLeaveUI()
    {
        HideAllSubWindow();
    }

    //返回按钮回调
    public void OnClickBackButton()
    {
        mMain.GoBackToPrevUI();
    }

    public void OnSelect0Change()
    {
        SelectMenu(true);
        RequestNewMsgs();
    }

    public void OnSelect1Change()
    {
        SelectMenu(false);
        CallCenter.Instance.GetModule<IBigHorn>().GetSystemNotice(OnGetSystemNoticeCallback);
    }

    // menu0: 选中喇叭页签, 否则选中公告页签
    private void SelectMenu(bool menu0)
    {
        // The selected sprite and label show for the chosen tab, and the normal label shows for
        // the other.
        menu0SelectSpr.gameObject.SetActive(menu0);
        menu0SelectLabel.gameObject.SetActive(menu0);
        menu0NormalLabel.gameObject.SetActive(!menu0);
        menu1SelectSpr.gameObject.SetActive(!menu0);
        menu1SelectLabel.gameObject.SetActive(!menu0);
        menu1NormalLabel.gameObject.SetActive(menu0);
    }

    public void OnHandleBigHornMessageCallback( List<ServerPushTrumpetBroadcast> msg_list)
    {
        // 新喇叭: 喇叭页开着时刷新并滚到最新
        if (mHornSubWindow != null && mHornSubWindow.activeSelf)
            mHornSubWindow.GetComponent<HornSubWindow>().ShowWindow(true, mTopBar, this, msg_list);
    }

    private void OnGetSystemNoticeCallback(int nRet, List<TheMagicLampInfo> lampInfoList)
    {
        if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "获取系统公告失败");
            return;
        }
        ShowNoticeSubWindow(lampInfoList);
    }

    private void ShowHornSubWindow()
    {
        HideAllSubWindow();
        if (mHornSubWindow == null)
            mHornSubWindow = NGUITools.AddChild(gameObject, (GameObject)Resources.Load(HornSubWindowRes));
        // The list comes from the module's GetBigHornMsgList, not from the reply. The false flag
        // restores the saved scroll position.
        mHornSubWindow.GetComponent<HornSubWindow>().ShowWindow(false, mTopBar, this, CallCenter.Instance.GetModule<IBigHorn>().GetBigHornMsgList());
    }
    private void ShowNoticeSubWindow(List<TheMagicLampInfo>lampInfoList)
    {
        HideAllSubWindow();
        if (mNoticeSubWindow == null)
            mNoticeSubWindow = NGUITools.AddChild(gameObject, (GameObject)Resources.Load(NoticeSubWindowRes));
        mNoticeSubWindow.GetComponent<SystemNoticeSubWindow>().ShowWindow(this, lampInfoList);
    }
    private void HideAllSubWindow()
    {
        // Hides instead of destroying, which is why both sub-windows persist for the next visit.
        if (mHornSubWindow != null)
            mHornSubWindow.SetActive(false);
        if (mNoticeSubWindow != null)
            mNoticeSubWindow.SetActive(false);
    }

    /// <summary>
    /// Unity calls this with pause false when the app returns to the foreground.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        // 回到前台时取暂停期间的新喇叭
        if (!pause && mHornSubWindow != null && mHornSubWindow.activeSelf)
            RequestNewMsgs();
    }

    void RequestNewMsgs()
    {
        CallCenter.Instance.GetModule<IBigHorn>().GetLockScreenTrumpetList(OnGetLockScreenTrumpetList);
    }

    private void OnGetLockScreenTrumpetList(int nRet, List<ServerPushTrumpetBroadcast> trumpet_list)
    {
        if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "获取喇叭失败");
            return;
        }
        ShowHornSubWindow();
    }
}
