/*
 * Drives the lobby mail screen, which has three tabs: friend mail, system mail and activity
 * notices. The two mail tabs share one list panel and notices use another. A tab click records
 * currentMailType, highlights the tab and asks the IMail module for that tab's list. The reply
 * updates the badges through RefreshRoleAndPanel, then rebuilds the rows from lists held by the
 * IMail module, not from the reply's list argument; each row is a prefab instance tracked in
 * mMsgMailItemList or mMsgNoticeItemList. Mail rows call back here to lower a badge, show the
 * timed reward tip and remove themselves, while draw-all requests every listed mail at once.
 * OnEnable must run before any of this, because it creates the lists and grids.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MailUI : MonoBehaviour {
    public UnityEngine.Transform mListPanelTrans;
    public UnityEngine.Transform mNoticePanelTrans;
    public UnityEngine.GameObject mMailsPanel;
    public UnityEngine.GameObject mNoticesPanel;
    public UISprite mTipsBackSp;
    public UISprite mOutBackSp;
    public UISprite mSpTipBack;
    public UILabel mLbTip;
    public UILabel mNoItemText;
    public UISprite FriendMailNumSp;
    public UILabel FriendMailNumTex;
    public UISprite FriendMailSelectedSp;
    public UISprite SystemMailNumSp;
    public UILabel SystemMailNumTex;
    public UISprite SystemMailSelectedSp;
    public UISprite ActivityNoticeNewSp;
    public UISprite ActivityNoticeSelectedSp;
    public UIImageButton DrawAllButton;

    /// <summary>
    /// Last badge counts received; the Reduce methods count down from these values, not from the
    /// rows on screen.
    /// </summary>
    private int friendMailCounts = 0;
    private int noticeCounts = 0;
    private int systemMailCounts = 0;
    /// <summary>
    /// HP and friendship-point totals over the listed mails, gathered just before a draw-all
    /// request and read back by the success tip.
    /// </summary>
    private int totalHpCounts = 0;
    private int totalFsPCounts = 0;
    /// <summary>
    /// Tab now shown; the mail replies drop answers for other tabs, and the draw-all failure alert
    /// picks which tab to reload from it.
    /// </summary>
    private MailType currentMailType;
    private UIGrid mListGridMail;
    private UIGrid mListGridNotice;
    private LobbyMain mMain;
    private CommonTopBar mTopBar;
    private List<UnityEngine.GameObject> mMsgMailItemList;
    private List<UnityEngine.GameObject> mMsgNoticeItemList;
    private InfoToast toastsrc;
    private bool mIsCreated = false;
    /// <summary>
    /// Static close callbacks for the error alerts; each receives this screen as its parameter and
    /// reloads one tab.
    /// </summary>
    private static BtnClickCallBack s_MsgBoxCallback1;
    private static BtnClickCallBack s_MsgBoxCallback2;
    private static BtnClickCallBack s_MsgBoxCallback3;
    /// <summary>
    /// Time.time at which Update hides the reward tip.
    /// </summary>
    private float mTipHideTime;
    private const string FriendMailItemRes = "UI/Mail/friendMailItemSrc";
    private const string NoticeItemRes = "UI/Mail/noticeItemSrc";
    private void Update() {
        // 领取提示到时隐藏
        if (mSpTipBack.gameObject.activeSelf && Time.time >= mTipHideTime)
            mSpTipBack.gameObject.SetActive(false);
    }
    /// <summary>
    /// One-time setup guarded by mIsCreated, so disabling and re-enabling the screen keeps the same
    /// lists, grids and callbacks.
    /// </summary>
    private void OnEnable() {
        if (mIsCreated)
            return;
        mListGridMail = mListPanelTrans.gameObject.GetMissingComponent<UIGrid>();
        mListGridNotice = mNoticePanelTrans.gameObject.GetMissingComponent<UIGrid>();
        mMsgMailItemList = new List<UnityEngine.GameObject>();
        mMsgNoticeItemList = new List<UnityEngine.GameObject>();
        s_MsgBoxCallback1 = OnMsgBoxClosed1;
        s_MsgBoxCallback2 = OnMsgBoxClosed2;
        s_MsgBoxCallback3 = OnMsgBoxClosed3;
        mIsCreated = true;
    }

    /// <summary>
    /// Destroys every row of both lists; badges and the selected tab are left as they are.
    /// </summary>
    public void OnLeaveUI() {
        DestroyCurrentMailItems();
        DestroyCurrentNoticeItems();
    }
    private void OnClickMailBack() {
        mMain.GoBackToPrevUI();
    }
    /// <summary>
    /// Entry point from the lobby: it keeps LobbyMain for the back button, hides any leftover tip
    /// and always opens on the friend tab, which sends a list request.
    /// </summary>
    public void OnEnterUI(UnityEngine.GameObject uiRoot) {
        mMain = uiRoot.GetComponent<LobbyMain>();
        mSpTipBack.gameObject.SetActive(false);
        OnClickFriendsMailButton();
    }
    private void InitMyFriendsMailUI() {
        // Passing true shows the draw-all button for now; RefreshNoItemMailText then sets its
        // final state from the number of rows.
        DestroyCurrentMailItems(true);
        foreach (MailItemUIInf inf in CallCenter.Instance.GetModule<IMail>().MyFriendsMailsMsg.mFriendsMailMsgInfos)
            AddMailItemToParent(FriendMailItemRes, inf, mListGridMail.transform);
        RefreshNoItemMailText();
    }
    public void InitMySystemMailUI() {
        DestroyCurrentMailItems(true);
        // System mails are built from the same row prefab as friend mails.
        foreach (MailItemUIInf inf in CallCenter.Instance.GetModule<IMail>().MySystemMailsMsg.mSystemMailMsgInfos)
            AddMailItemToParent(FriendMailItemRes, inf, mListGridMail.transform);
        RefreshNoItemMailText();
    }
    private void InitMyNoticeUI() {
        DestroyCurrentNoticeItems();
        foreach (NoticeItemUIInf inf in CallCenter.Instance.GetModule<IMail>().MyNoticesMsg.mNoticeMsgInfos)
            AddNoticeItemToParent(NoticeItemRes, inf, mListGridNotice.transform);
        // The rebuilt notice rows only count for the empty text while the notice tab is current.
        RefreshNoItemMailText();
    }
    /// <summary>
    /// Destroys all mail rows and sets the draw-all button to isAllbuttonShow; callers that add
    /// rows afterwards rely on RefreshNoItemMailText to correct it.
    /// </summary>
    private void DestroyCurrentMailItems(bool isAllbuttonShow = false) {
        foreach (UnityEngine.GameObject go in mMsgMailItemList)
            Destroy(go);
        mMsgMailItemList.Clear();
        DrawAllButton.gameObject.SetActive(isAllbuttonShow);
    }
    private void DestroyCurrentNoticeItems() {
        foreach (UnityEngine.GameObject go in mMsgNoticeItemList)
            Destroy(go);
        mMsgNoticeItemList.Clear();
    }
    /// <summary>
    /// Shows the empty text when the current tab has no rows, and shows draw-all only on a mail tab
    /// that has rows. Example: the notice tab with 0 notices shows the text and hides the button;
    /// the friend tab with 3 mails hides the text and shows the button.
    /// </summary>
    private void RefreshNoItemMailText() {
        bool notice = currentMailType == MailType.MAILTYPE_NOTICE;
        int count = notice ? mMsgNoticeItemList.Count : mMsgMailItemList.Count;
        mNoItemText.gameObject.SetActive(count == 0);
        DrawAllButton.gameObject.SetActive(!notice && count > 0);
    }
    /// <summary>
    /// Shows msg until Time.time reaches now plus time; a second call replaces the text and
    /// restarts the timer, and Update does the hiding.
    /// </summary>
    public void ShowMailRewardTip(float time, string msg) {
        mLbTip.text = msg;
        mSpTipBack.gameObject.SetActive(true);
        mTipHideTime = Time.time + time;
    }
    /// <summary>
    /// Removes the first row whose mail id matches, and an unknown id changes nothing. Every row
    /// must carry a friendMailItemSrc with its data set, or the search throws.
    /// </summary>
    public void RemoveItemByMsgId(long MailMsgId) {
        UnityEngine.GameObject item = mMsgMailItemList.Find(go => go.GetComponent<friendMailItemSrc>().mMailItemdata.MailMsgId == MailMsgId);
        if (item == null)
            return;
        mMsgMailItemList.Remove(item);
        Destroy(item);
        RefreshNoItemMailText();
    }
    /// <summary>
    /// Sums gift counts by reward type over the rows now listed, and ignores other reward types.
    /// Example: two HP mails of 5 and one friendship-point mail of 10 give 10 and 10.
    /// </summary>
    public void GetAllUnreceivedHPCounts() {
        totalHpCounts = 0;
        totalFsPCounts = 0;
        foreach (UnityEngine.GameObject go in mMsgMailItemList) {
            MailItemUIInf inf = go.GetComponent<friendMailItemSrc>().mMailItemdata;
            if (inf.MailRewardType == (int)RewardType.RT_HP)
                totalHpCounts += inf.MailGiftsCounts;
            else if (inf.MailRewardType == (int)RewardType.RT_FSPoint)
                totalFsPCounts += inf.MailGiftsCounts;
        }
    }
    /// <summary>
    /// Instantiates the Resources prefab under parent, hands it its data and this screen, and
    /// tracks it so later rebuilds can destroy it.
    /// </summary>
    private void AddMailItemToParent(string name, MailItemUIInf inf, UnityEngine.Transform parent) {
        UnityEngine.GameObject go = NGUITools.AddChild(parent.gameObject, (UnityEngine.GameObject)Resources.Load(name));
        go.GetComponent<friendMailItemSrc>().SetData(inf, this);
        mMsgMailItemList.Add(go);
    }
    private void AddNoticeItemToParent(string name, NoticeItemUIInf inf, UnityEngine.Transform parent) {
        UnityEngine.GameObject go = NGUITools.AddChild(parent.gameObject, (UnityEngine.GameObject)Resources.Load(name));
        go.GetComponent<noticeItemSrc>().SetData(inf);
        mMsgNoticeItemList.Add(go);
    }
    /// <summary>
    /// Collects the id of every listed row and requests all their rewards for the current tab; with
    /// no rows nothing is sent.
    /// </summary>
    public void OnDrawAllRewardsClicked() {
        List<long> ids = mMsgMailItemList.ConvertAll(go => go.GetComponent<friendMailItemSrc>().mMailItemdata.MailMsgId);
        if (ids.Count == 0)
            return;
        // Totals are taken before the request, because the success path destroys the rows they
        // come from.
        GetAllUnreceivedHPCounts();
        CallCenter.Instance.GetModule<IMail>().GetMailRewards(currentMailType, ids, OnGetAllMailRewards, null);
    }
    private void OnGetAllMailRewards(CallCenter.ResultType result, int errorCode, MyMailPanelInfosResult myMailPanelInfosResult, int mail_id, MailType type, System.Object param) {
        // On failure the alert reloads the system tab when it is current, otherwise the friend
        // tab.
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS) {
            MessageBox.Alert("", "领取失败", currentMailType == MailType.MAILTYPE_SYSTEM ? s_MsgBoxCallback2 : s_MsgBoxCallback1, this);
            return;
        }
        // Every row is gone after success, so RefreshNoItemMailText shows the empty text and hides
        // draw-all.
        DestroyCurrentMailItems();
        RefreshNoItemMailText();
        RefreshRoleAndPanel(myMailPanelInfosResult);
        ShowMailRewardTip(2f, string.Format("领取了{0}点体力, {1}点友情点", totalHpCounts, totalFsPCounts));
    }
    /// <summary>
    /// The tab is set before the request so that the reply's type check matches.
    /// </summary>
    public void OnClickFriendsMailButton() {
        currentMailType = MailType.MAILTYPE_FRIEND_OLD;
        LableSelected(0);
        CallCenter.Instance.GetModule<IMail>().GetAllMailsPanelList(currentMailType, GetMyFriendsMailListCallback, null);
    }
    private void GetMyFriendsMailListCallback(CallCenter.ResultType result, int errorCode, List<MailItemUIInf> myAllMailsResult, MyMailPanelInfosResult myMailPanelInfosResult, MailType type, object param) {
        // 已换到别的页: 这页的答复不再填进列表
        if (type != currentMailType)
            return;
        // When the alert closes, the friend tab is reloaded and the request is tried again.
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS) {
            MessageBox.Alert("", "获取邮件失败", s_MsgBoxCallback1, this);
            return;
        }
        // Badges are updated before the rows are rebuilt.
        RefreshRoleAndPanel(myMailPanelInfosResult);
        InitMyFriendsMailUI();
    }
    public void OnClickSystemMailButton() {
        currentMailType = MailType.MAILTYPE_SYSTEM;
        LableSelected(1);
        CallCenter.Instance.GetModule<IMail>().GetAllMailsPanelList(currentMailType, GetMySystemMailListCallback, null);
    }

    private void GetMySystemMailListCallback(CallCenter.ResultType result, int errorCode, List<MailItemUIInf> myAllMailsResult, MyMailPanelInfosResult myMailPanelInfosResult, MailType type, object param) {
        // 已换到别的页: 这页的答复不再填进列表
        if (type != currentMailType)
            return;
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS) {
            MessageBox.Alert("", "获取邮件失败", s_MsgBoxCallback2, this);
            return;
        }
        RefreshRoleAndPanel(myMailPanelInfosResult);
        InitMySystemMailUI();
    }
    public void OnClickNoticeButton() {
        currentMailType = MailType.MAILTYPE_NOTICE;
        LableSelected(2);
        CallCenter.Instance.GetModule<IMail>().GetActivityNoticesPanelList(GetMyNoticeListCallback, null);
    }

    /// <summary>
    /// This reply has no tab check; the rows it builds go into the notice panel, which is visible
    /// only on the notice tab.
    /// </summary>
    private void GetMyNoticeListCallback(CallCenter.ResultType result, int errorCode, List<NoticeItemUIInf> myNoticeResult, MyMailPanelInfosResult myMailPanelInfosResult, object param) {
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS) {
            MessageBox.Alert("", "获取公告失败", s_MsgBoxCallback3, this);
            return;
        }
        RefreshRoleAndPanel(myMailPanelInfosResult);
        InitMyNoticeUI();
    }
    /// <summary>
    /// Lowers the friend badge by one from the last stored count. Example: 1 becomes 0 and the
    /// badge hides, since it shows only above 0.
    /// </summary>
    public void SetFriendMailCountsReduce() {
        SetFriendMailCounts(friendMailCounts - 1);
    }
    public void SetFriendMailCounts(int counts_) {
        friendMailCounts = counts_;
        FriendMailNumSp.gameObject.SetActive(counts_ > 0);
        FriendMailNumTex.text = counts_.ToString();
    }
    /// <summary>
    /// Notices get only a new-marker, with no number.
    /// </summary>
    public void SetNoticeMsgCounts(int counts_) {
        noticeCounts = counts_;
        ActivityNoticeNewSp.gameObject.SetActive(counts_ > 0);
    }
    public void SetSysTemMailCountsReduce() {
        SetSysTemMailCounts(systemMailCounts - 1);
    }
    public void SetSysTemMailCounts(int counts_) {
        systemMailCounts = counts_;
        SystemMailNumSp.gameObject.SetActive(counts_ > 0);
        SystemMailNumTex.text = counts_.ToString();
    }
    /// <summary>
    /// A null result leaves badges and friendship points unchanged; friendship points are written
    /// only when a character is loaded.
    /// </summary>
    public void RefreshRoleAndPanel(MyMailPanelInfosResult myMailPanelInfosResult) {
        if (myMailPanelInfosResult == null)
            return;
        MailPanelInfo panel = myMailPanelInfosResult.mMailPanelInfos;
        SetFriendMailCounts(panel.FriendsMailCount);
        SetSysTemMailCounts(panel.SysTemMailCounts);
        SetNoticeMsgCounts(panel.isNewNotice);
        if (DataManager.Instance.CharInfo != null)
            DataManager.Instance.CharInfo.friendship_point = panel.FriendshipPoint;
    }
    /// <summary>
    /// 0 is friend, 1 is system and 2 is notice; tabs 0 and 1 share mMailsPanel, tab 2 shows
    /// mNoticesPanel.
    /// </summary>
    private void LableSelected(int num) {
        FriendMailSelectedSp.gameObject.SetActive(num == 0);
        SystemMailSelectedSp.gameObject.SetActive(num == 1);
        ActivityNoticeSelectedSp.gameObject.SetActive(num == 2);
        mMailsPanel.SetActive(num != 2);
        mNoticesPanel.SetActive(num == 2);
    }
    // 关闭出错提示后重新取该页的列表
    private static void OnMsgBoxClosed1(object par) {
        ((MailUI)par).OnClickFriendsMailButton();
    }
    private static void OnMsgBoxClosed2(object par) {
        ((MailUI)par).OnClickSystemMailButton();
    }
    private static void OnMsgBoxClosed3(object par) {
        ((MailUI)par).OnClickNoticeButton();
    }
}
