/*
 * Horn message sub-window that lists messages as rows, keeps the scroll position and sends new
 * messages. ShowWindow sets up the list and default text on first use, shows the remaining horn
 * count and rebuilds every row from the given list. Sending rejects empty or placeholder text. On
 * success the input is cleared and BigHornWindow fetches the list again. A lack of horns sends the
 * player to the big-horn shop instead.
 */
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
    private const string HornItemRes = "UI/BigHorn/HornListItem";

    public void ShowWindow(bool is_handle_msg, CommonTopBar top_bar, BigHornWindow big_horn_window, List<ServerPushTrumpetBroadcast> bigHornMsgList)
    {
        mTopBar = top_bar;
        mBigHornWindow = big_horn_window;
        if (mHornItemList == null)
        {
            mHornItemList = new List<GameObject>();
            mListTableHorn = mListTableTrans.gameObject.GetMissingComponent<UITable>();
            // The prefab's default label text is captured once, so a send can tell placeholder
            // text from real input.
            mDefaultStr = defaultLabel.text;
        }
        gameObject.SetActive(true);
        // The count is read from the horn module each time the window is shown.
        hornNum.text = CallCenter.Instance.GetModule<IBigHorn>().HornNum.ToString();
        RefreshHornSubUI(is_handle_msg, bigHornMsgList);
    }

    private bool is_draged;

    private void RefreshHornSubUI(bool is_handle_msg, List<ServerPushTrumpetBroadcast> bigHornMsgList)
    {
        DestroyCurrentHornItems();
        foreach (ServerPushTrumpetBroadcast msg in bigHornMsgList)
        {
            GameObject go = NGUITools.AddChild(mListTableHorn.gameObject, (GameObject)Resources.Load(HornItemRes));
            HornListItem item = go.GetComponent<HornListItem>();
            // The row index is the row count so far, giving 0, 1, 2 for the striped background.
            item.SetData(mHornItemList.Count, panel, widget, msg);
            item.onCliclkHornListItem = OnClickItem;
            mHornItemList.Add(go);
        }
        // 新喇叭到来时滚到最新, 否则回到上次的位置
        is_draged = !is_handle_msg;
        SetScrollView();
    }
    private void SetScrollView()
    {
        // With is_draged false (a pushed message), the bar goes to 1, the end. Otherwise it
        // returns to the value OnVerticalBar saved in the module.
        scrollBar.value = is_draged ? CallCenter.Instance.GetModule<IBigHorn>().HornSubWindowScrollValue : 1f;
    }

    private void DestroyCurrentHornItems()
    {
        foreach (GameObject go in mHornItemList)
            Destroy(go);
        mHornItemList.Clear();
    }

    //大喇叭发送按钮点击回调.
    private void OnClickSendButton()
    {
        mSendText = input.value;
        // Nothing is sent for empty text or for the placeholder text.
        if (string.IsNullOrEmpty(mSendText) || mSendText == mDefaultStr)
            return;
        input.isSelected = false;
        CallCenter.Instance.GetModule<IBigHorn>().SendHornMessage(mSendText, OnSendHornMessageCallback);
    }
    //大喇叭发送信息的回调
    private void OnSendHornMessageCallback(int nRet,int horn_num)
    {
        // The count label takes horn_num whatever the result.
        hornNum.text = horn_num.ToString();
        if (nRet == (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_PROP)
        {
            // 喇叭不够: 去买
            CommonInfo.Instance.buyPropType = BuyPropType.BigHorn;
            // buyPropType is set before the switch because BuyPropUI reads it in OnEnterUI to pick
            // the big-horn list.
            SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyProp, OnSwitchPropResult);
            return;
        }
        if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "发送失败");
            return;
        }
        input.value = "";
        // Fetches the horn list again and reshows this window with the new message.
        mBigHornWindow.OnSelect0Change();
    }

    public void OnInputSubmit()
    {
        OnClickSendButton();
    }

    public void OnInputSelect()
    {
        defaultLabel.gameObject.SetActive(false);
    }

    void OnSwitchPropResult(CallCenter.ResultType result, int errorCode)
    {
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            MessageBox.Alert("", "打开商店失败");
    }

    public void OnCancelInputSelect()
    {
        input.isSelected = false;
    }

    public void OnClickItem()
    {
        // 点列表收起输入
        OnCancelInputSelect();
    }

    public void OnVerticalBar()
    {
        // Saved in the module, so the position survives the rows being rebuilt.
        CallCenter.Instance.GetModule<IBigHorn>().HornSubWindowScrollValue = scrollBar.value;
    }
    // Update is called once per frame
    void Update () {
        // The placeholder shows only while the input is unselected and empty, checked again every
        // frame.
        defaultLabel.gameObject.SetActive(!input.isSelected && string.IsNullOrEmpty(input.value));
	}
}
