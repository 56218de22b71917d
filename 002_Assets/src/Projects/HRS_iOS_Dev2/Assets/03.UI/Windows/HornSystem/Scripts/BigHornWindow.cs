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

    public void OnEnterUI()
    {
    }

    public void OnLeaveUI()
    {
    }

    //返回按钮回调
    public void OnClickBackButton()
    {
    }

    public void OnSelect0Change()
    {
    }

    public void OnSelect1Change()
    {
    }

    public void OnHandleBigHornMessageCallback( List<ServerPushTrumpetBroadcast> msg_list)
    {
    }

    private void OnGetSystemNoticeCallback(int nRet, List<TheMagicLampInfo> lampInfoList)
    {
    }

    private void ShowHornSubWindow()
    {
    }
    private void ShowNoticeSubWindow(List<TheMagicLampInfo>lampInfoList)
    { 
    }
    private void HideAllSubWindow()
    {
    }

    void OnApplicationPause(bool pause)
    {
    }

    void RequestNewMsgs()
    {
    }

    private void OnGetLockScreenTrumpetList(int nRet, List<ServerPushTrumpetBroadcast> trumpet_list)
    {
    }
}
