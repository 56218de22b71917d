using UnityEngine;
using System.Collections.Generic;
using MSDK;
using BaseServer;
using Mimemex.Msg;
using HRS.Message;
using HRS.Report;
using hrs;
using GIFTEXTURE;
using BaseUtil;

public class HornSubWindow : MonoBehaviour {
    public Transform mListTableTrans;
    public UIStretch hornBack;
    public UIStretch hornMessageBack;
    public UIPanel panel;
    public UIWidget widget;
    public UILabel hornNum;
    public UIScrollBar scrollBar;
    public UIDraggablePanel scrollView;
    public UIInput input;
    public Transform textBox;
    public UILabel defaultLabel;

    private UIStretch textBoxStretch;
    private string mDefaultStr;

    private BigHornWindow mBigHornWindow;
    private UITable mListTableHorn;
    private CommonTopBar mTopBar;

    private string mSendText;

    private List<GameObject> mHornItemList;

    public void ShowWindow(bool is_handle_msg, CommonTopBar top_bar, BigHornWindow big_horn_window, List<ServerPushTrumpetBroadcast> bigHornMsgList)
    {
    }

    private bool is_draged;

    private void RefreshHornSubUI(bool is_handle_msg, List<ServerPushTrumpetBroadcast> bigHornMsgList)
    {
    }
    private void SetScrollView()
    {
    }

    private void DestroyCurrentHornItems()
    {    
    }

    //大喇叭发送按钮点击回调.
    private void OnClickSendButton()
    {
    }
    //大喇叭发送信息的回调
    private void OnSendHornMessageCallback(int nRet,int horn_num)
    {
    }

    public void OnInputSubmit()
    {
    }

    public void OnInputSelect()
    { 
    }

    void OnSwitchPropResult(CallCenter.ResultType result, int errorCode)
    {
    }

    public void OnCancelInputSelect()
    {     
    }

    public void OnClickItem()
    {
    }

    public void OnVerticalBar()
    {

    }
    // Update is called once per frame
    void Update () {
	}
}
