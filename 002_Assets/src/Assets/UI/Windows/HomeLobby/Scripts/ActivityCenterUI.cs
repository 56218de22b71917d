/*
 * Drives the activity center window, which switches between the activity list, the daily-task list
 * and the daily-activity panel by playing a rotation tween. Each tab asks the activity module for
 * data, builds rows from prefabs under a grid and updates the claimable-count badges. It then
 * stores in mTweenedCall the panel switch to run once the tween finishes. OnEnterUI must run
 * first, since it caches the lobby, the toast, the grids and the daily list and hooks
 * OnTweenFinished. Rows call back into ShowActRewardTip, ChangePositionInList and
 * SetDailyTaskRewardNumReduce after a claim.
 */
using UnityEngine;
using System.Collections.Generic;
using Mimemex.Msg;

using BaseUtil;

public class ActivityCenterUI : MonoBehaviour
{
    public GameObject uiRoot;
    public Transform mListPanelTrans;
    public Transform mListDailyPanelTrans;
    public GameObject mListPanel;
    public GameObject mMoreItemSp;
    private UIGrid mListGrid;
    /// <summary>
    /// Activity rows currently in the list grid. DestroyCurrentItems destroys and empties them
    /// before each rebuild.
    /// </summary>
    private List<GameObject> mMsgItemList = new List<GameObject>();

    private UIGrid mDailyGrid;
    /// <summary>
    /// Created in OnEnterUI, so the daily-task path and OnLeaveUI need OnEnterUI to have run first.
    /// </summary>
    private List<GameObject> mMsgDailyItemList;

    public GameObject panelActivity;
    public GameObject panelDayllyTask;

    public DayActivityUI panelDayActivity;

    public TweenRotation TweenRot;
    public UISprite dailyTaskSp;
    public UILabel dailyTaskNum;

    private InfoToast toastsrc;

    private LobbyMain mMain;
    private CommonTopBar mTopBar;

    /// <summary>
    /// Only ever raised, in AddActivityItemToParent. Rebuilding the list does not reset it.
    /// </summary>
    private int max_activityId;//记录目前最大的活动id，以便于加入新的活动.

    private int dailyTaskRewardNum; //the number of daily task reward needed collect,整个面板上的数量.
    private MyActivityUIInfosResult sortedListInfos;//一次赋值

    public GameObject dailyActivityNumObj1;
    public UILabel dailyActivityNumLabel1;
    public GameObject activityCenterObj2;
    public UILabel activityCenterLabel2;
    public GameObject dailyActivityNumObj2;
    public UILabel dailyActivityNumLabel2;

    private EventDelegate.Callback mTweenedCall;    // 翻转结束后要显示的页
    private const string ActivityItemRes = "UI/ActivityCenter/ActivityCenListItem";
    private const string DailyTaskItemRes = "UI/ActivityCenter/DailyTaskItem";

    public void ShowActRewardTip(float time, string msg)
    {
        // Every message goes to the shared toast from GameUI.tipManagger, which OnEnterUI caches.
        toastsrc.OnPromptEvent(msg);
    }

    public void OnLeaveUI()
    {
        DestroyCurrentItems();
        DestroyCurrentDailyItems();
    }

    private void OnClickActivityBack()
    {
        mMain.GoBackToPrevUI();
    }

    public void OnEnterUI(GameObject uiRoot)
    {
        this.uiRoot = uiRoot;
        mMain = uiRoot.GetComponent<LobbyMain>();
        toastsrc = GameUI.tipManagger;
        // GetMissingComponent supplies the UIGrid under each list transform, and rows are parented
        // to these grids.
        mListGrid = mListPanelTrans.gameObject.GetMissingComponent<UIGrid>();
        mDailyGrid = mListDailyPanelTrans.gameObject.GetMissingComponent<UIGrid>();
        mMsgDailyItemList = new List<GameObject>();
        // Hooked before the first request, so the tween that follows the list reply runs the
        // queued panel switch.
        EventDelegate.Add(TweenRot.onFinished, OnTweenFinished);
        // The window always opens on the activity tab.
        OnClickActivityCenter();
    }

    private void DestroyCurrentItems()
    {
        foreach (GameObject go in mMsgItemList)
            Destroy(go);
        mMsgItemList.Clear();
    }

    private void DestroyCurrentDailyItems()
    {
        foreach (GameObject go in mMsgDailyItemList)
            Destroy(go);
        mMsgDailyItemList.Clear();
    }

    public void ChangePositionInList(int activity_id, bool isDelete = false)
    {
        // 领过奖的活动移到列表末尾
        if (isDelete)
            sortedListInfos.mMyActivityUIInfos.RemoveAll(a => a.ActivityId == activity_id);
        // Without isDelete no entry is removed. The list is re-sorted by status and rebuilt with
        // rewardOrNot set, which also refreshes the badge counts.
        SortActivityItems();
        InitMyActivityUI(true);
    }

    private void AddActivityItemToParent(string name, ActivityItemUIInf inf, Transform parent)
    {
        // Loads the prefab by resource path each time and parents a copy under the given
        // transform. The row then receives its data and this window as its owner.
        GameObject go = NGUITools.AddChild(parent.gameObject, (GameObject)Resources.Load(name));
        go.GetComponent<ActivityCenListItem>().SetData(inf, this);
        mMsgItemList.Add(go);
        max_activityId = System.Math.Max(max_activityId, inf.ActivityId);
    }

    public void InitMyActivityUI(bool rewardOrNot = false)
    {
        // Rows are built in the current order of sortedListInfos, so SortActivityItems must run
        // first for claimable rows to lead.
        DestroyCurrentItems();
        foreach (ActivityItemUIInf inf in sortedListInfos.mMyActivityUIInfos)
            AddActivityItemToParent(ActivityItemRes, inf, mListGrid.transform);
        if (rewardOrNot)
            CheckIsThereRewardLeft();
    }

    public void SortActivityItems()
    {
        // 可领取的在前, 进行中的其次, 已领取的最后
        int[] order = { 1, 0, 2 };
        // order maps each status, cast to int, onto a rank: status 0 gets rank 1, status 1 gets
        // rank 0 and status 2 gets rank 2. Status value 1 therefore sorts first and 2 last. Status
        // values must be 0 to 2 or the lookup throws. List.Sort is not stable, so rows of equal
        // rank may not keep the server's order.
        sortedListInfos.mMyActivityUIInfos.Sort((a, b) => order[(int)a.ActivityStatus].CompareTo(order[(int)b.ActivityStatus]));
    }

    private void CheckIsThereRewardLeft()
    {
        // Counts the claimable rows in the local list. The daily count comes from the last
        // activity reply, not from a fresh request.
        int left = sortedListInfos.mMyActivityUIInfos.FindAll(a => a.ActivityStatus == ActivityStatusType.CanReward).Count;
        FreshDayTaskTwoNumObj(sortedListInfos.CanReceiveDailyActivityCount, left);
    }

    /// <summary>
    /// Called by a daily row after a successful claim. It keeps this window's badge and the daily
    /// panel's badge in step.
    /// </summary>
    public void SetDailyTaskRewardNumReduce()
    {
        // There is no lower bound, so extra calls push the count below zero, which keeps the badge
        // hidden.
        dailyTaskRewardNum--;
        dailyTaskSp.gameObject.SetActive(dailyTaskRewardNum > 0);
        dailyTaskNum.text = dailyTaskRewardNum.ToString();
        panelDayActivity.SetTaskNumShow(dailyTaskRewardNum);
    }

    private void OnClickDayActivity()
    {
        // Unlike the other tabs, the flip starts at once without waiting for the reply. The panel
        // fills itself when InitThisPanelUI is called back.
        CallCenter.Instance.GetModule<IActivityCenter>().RequestGetDailyActivityInfos(panelDayActivity.InitThisPanelUI);
        BeginSwitchTweenToDayActivity();
    }
    private void BeginSwitchTweenToDayActivity()
    {
        mTweenedCall = SwicthToDayActivity;
        BeginTween();
    }
    private void SwicthToDayActivity()
    {
        panelActivity.SetActive(false);
        panelDayllyTask.SetActive(false);
        panelDayActivity.gameObject.SetActive(true);
    }
    //日常任务.
    private void OnClickDayllyTask()
    {
        // The daily list is built and the flip started only inside the callback, after a
        // successful reply.
        CallCenter.Instance.GetModule<IActivityCenter>().GetAllDailyActInfosList(GetDailyActListCallback, null);
    }
    //GetDailyActListCallback
    private void GetDailyActListCallback(CallCenter.ResultType result, int errorCode,
            MyDailyActUIInfosResult myActivityInfosResult, object param)
    {
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "获取日常任务失败");
            return;
        }
        // Rows are built from the module's cached MyDailyActInfosMsg rather than from the callback
        // argument, while the badge counts below do come from the reply.
        InitMyDailyTaskWindow();
        FreshDayTaskTwoNumObj(myActivityInfosResult.CanReceiveDailyActivityCount, myActivityInfosResult.CanReceiveActCount);
        mTweenedCall = ToDayllyTaskTweened;
        BeginTween();
    }
    //日常任务刷新完成.
    private void ToDayllyTaskTweened()
    {
        panelActivity.SetActive(false);
        panelDayllyTask.SetActive(true);
        panelDayActivity.gameObject.SetActive(false);
    }

    private void OnTweenFinished()
    {
        // Runs the queued switch once, then clears it, so a later tween with nothing queued
        // changes no panel. If a second request queues before the first tween ends, only the later
        // switch runs.
        if (mTweenedCall != null)
            mTweenedCall();
        mTweenedCall = null;
    }

    private void OnClickActivityCenter()
    {
        CallCenter.Instance.GetModule<IActivityCenter>().GetAllActivityInfosList(GetActivitysListCallback, null);
    }

    private void GetActivitysListCallback(CallCenter.ResultType result, int errorCode,
            MyActivityUIInfosResult myActivityInfosResult, object param)
    {
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "获取活动失败");
            return;
        }
        // The reply object itself becomes the list to sort and edit, so later sorts and deletions
        // change it in place.
        sortedListInfos = myActivityInfosResult;
        dailyTaskRewardNum = myActivityInfosResult.DailyTaskRewardNum;
        dailyTaskSp.gameObject.SetActive(dailyTaskRewardNum > 0);
        dailyTaskNum.text = dailyTaskRewardNum.ToString();
        panelDayActivity.SetTaskNumShow(dailyTaskRewardNum);
        SortActivityItems();
        InitMyActivityUI(true);
        // The activity panel appears only after the flip ends.
        mTweenedCall = ToActivityCenterTweeded;
        BeginTween();
    }

    private void BeginTween()
    {
        // Play(true) runs the tween forward, and its onFinished then fires OnTweenFinished.
        TweenRot.Play(true);
    }

    private void ToActivityCenterTweeded()
    {
        panelActivity.SetActive(true);
        panelDayllyTask.SetActive(false);
        panelDayActivity.gameObject.SetActive(false);
    }
    //日常任务界面自身的init方法.
    private void InitMyDailyTaskWindow()
    {
        DestroyCurrentDailyItems();
        foreach (DailyActItemUIInf inf in CallCenter.Instance.GetModule<IActivityCenter>().MyDailyActInfosMsg.mMyDailyActUIInfos)
            AddDailyASctItemToParent(DailyTaskItemRes, inf, mDailyGrid.transform);
    }

    private void FreshDayTaskTwoNumObj(int dailyActivityCount, int ActCount)
    {
        // Both daily badges share one count, while the activity-center badge and the daily panel's
        // badge take ActCount. A value of zero or less hides a badge, but its label is still set.
        dailyActivityNumObj1.SetActive(dailyActivityCount > 0);
        dailyActivityNumLabel1.text = dailyActivityCount.ToString();
        dailyActivityNumObj2.SetActive(dailyActivityCount > 0);
        dailyActivityNumLabel2.text = dailyActivityCount.ToString();
        activityCenterObj2.SetActive(ActCount > 0);
        activityCenterLabel2.text = ActCount.ToString();
        panelDayActivity.SetActCenterNumShow(ActCount);
    }

    private void AddDailyASctItemToParent(string name, DailyActItemUIInf inf, Transform parent)
    {
        // Daily rows are not counted in max_activityId.
        GameObject go = NGUITools.AddChild(parent.gameObject, (GameObject)Resources.Load(name));
        go.GetComponent<DailyTaskItem>().SetData(inf, this);
        mMsgDailyItemList.Add(go);
    }
}
