/*
 * Shows system notices as a pooled list of rows under a UITable. ShowWindow sets up the pool and
 * table on first use. Every call then hides all rows and reuses them in order for the new notices.
 */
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
    private const string NoticeItemRes = "UI/BigHorn/NoticeListItem";

    public void ShowWindow(BigHornWindow big_horn_window, List<TheMagicLampInfo> lampInfoList)
    {
        mBigHornWindow = big_horn_window;
        if (mNoticeItemList == null)
        {
            mNoticeItemList = new List<GameObject>();
            mListTableHorn = mListTableTrans.gameObject.GetMissingComponent<UITable>();
        }
        gameObject.SetActive(true);
        InitNoticeSubUI(lampInfoList);
    }

    private void InitNoticeSubUI(List<TheMagicLampInfo> lampInfoList)
    {
        // 公告项复用, 多出的隐藏
        HideCurrentNoticeItems();
        for (int i = 0; i < lampInfoList.Count; i++)
        {
            // The pool grows by one only when i reaches its size, so rows are created only as
            // needed. With 5 pooled rows and 7 notices, two rows are added; with 3 notices, rows 3
            // and 4 stay hidden.
            if (i == mNoticeItemList.Count)
                mNoticeItemList.Add(NGUITools.AddChild(mListTableHorn.gameObject, (GameObject)Resources.Load(NoticeItemRes)));
            mNoticeItemList[i].SetActive(true);
            mNoticeItemList[i].GetComponent<NoticeListItem>().SetData(panel, widget, lampInfoList[i]);
        }
    }

    private void HideCurrentNoticeItems()
    {
        foreach (GameObject go in mNoticeItemList)
            go.SetActive(false);
    }
}
