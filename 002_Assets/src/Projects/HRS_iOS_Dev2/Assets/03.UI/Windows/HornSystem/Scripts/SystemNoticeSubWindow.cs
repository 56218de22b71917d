using UnityEngine;
using System.Collections.Generic;
using MSDK;
using BaseServer;
using Mimemex.Msg;
using HRS.Message;
using HRS.Report;

public class SystemNoticeSubWindow : MonoBehaviour {
    public Transform mListTableTrans;
    public UIStretch noticeBack;
    public UIPanel panel;
    public UIWidget widget;
    private BigHornWindow mBigHornWindow;

    private UITable mListTableHorn;

    private List<GameObject> mNoticeItemList;

    public void ShowWindow(BigHornWindow big_horn_window, List<TheMagicLampInfo> lampInfoList)
    {
    }

    private void InitNoticeSubUI(List<TheMagicLampInfo> lampInfoList)
    {
    }

    private void HideCurrentNoticeItems()
    {   
    }
}
