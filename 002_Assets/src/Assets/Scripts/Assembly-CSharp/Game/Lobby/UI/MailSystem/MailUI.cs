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

    private int friendMailCounts = 0;
    private int noticeCounts = 0;
    private int systemMailCounts = 0;
    private int totalHpCounts = 0;
    private int totalFsPCounts = 0;
    private MailType currentMailType;
    private UIGrid mListGridMail;
    private UIGrid mListGridNotice;
    private LobbyMain mMain;
    private CommonTopBar mTopBar;
    private List<UnityEngine.GameObject> mMsgMailItemList;
    private List<UnityEngine.GameObject> mMsgNoticeItemList;
    private InfoToast toastsrc;
    private bool mIsCreated = false;
    private static BtnClickCallBack s_MsgBoxCallback1;
    private static BtnClickCallBack s_MsgBoxCallback2;
    private static BtnClickCallBack s_MsgBoxCallback3;
    private void Update() {
    }
    private void OnEnable() {
    }

    public void OnLeaveUI() {
    }
    private void OnClickMailBack() {
    }
    public void OnEnterUI(UnityEngine.GameObject uiRoot) {
    }
    private void InitMyFriendsMailUI() {
    }
    public void InitMySystemMailUI() {
    }
    private void InitMyNoticeUI() {
    }
    private void DestroyCurrentMailItems(bool isAllbuttonShow = false) {
    }
    private void DestroyCurrentNoticeItems() {
    }
    private void RefreshNoItemMailText() {
    }
    public void ShowMailRewardTip(float time, string msg) {
    }
    public void RemoveItemByMsgId(long MailMsgId) {
    }
    public void GetAllUnreceivedHPCounts() {
    }
    private void AddMailItemToParent(string name, MailItemUIInf inf, UnityEngine.Transform parent) {
    }
    private void AddNoticeItemToParent(string name, NoticeItemUIInf inf, UnityEngine.Transform parent) {
    }
    public void OnDrawAllRewardsClicked() {
    }
    private void OnGetAllMailRewards(CallCenter.ResultType result, int errorCode, MyMailPanelInfosResult myMailPanelInfosResult, int mail_id, MailType type, System.Object param) {
    }
    public void OnClickFriendsMailButton() {
    }
    private void GetMyFriendsMailListCallback(CallCenter.ResultType result, int errorCode, List<MailItemUIInf> myAllMailsResult, MyMailPanelInfosResult myMailPanelInfosResult, MailType type, object param) {
    }
    public void OnClickSystemMailButton() {
    }

    private void GetMySystemMailListCallback(CallCenter.ResultType result, int errorCode, List<MailItemUIInf> myAllMailsResult, MyMailPanelInfosResult myMailPanelInfosResult, MailType type, object param) {
    }
    public void OnClickNoticeButton() {
    }

    private void GetMyNoticeListCallback(CallCenter.ResultType result, int errorCode, List<NoticeItemUIInf> myNoticeResult, MyMailPanelInfosResult myMailPanelInfosResult, object param) {
    }
    public void SetFriendMailCountsReduce() {
    }
    public void SetFriendMailCounts(int counts_) {
    }
    public void SetNoticeMsgCounts(int counts_) {
    }
    public void SetSysTemMailCountsReduce() {
    }
    public void SetSysTemMailCounts(int counts_) {
    }
    public void RefreshRoleAndPanel(MyMailPanelInfosResult myMailPanelInfosResult) {
    }
    private void LableSelected(int num) {
    }
    private static void OnMsgBoxClosed1(object par) {
    }
    private static void OnMsgBoxClosed2(object par) {
    }
    private static void OnMsgBoxClosed3(object par) {
    }
}
