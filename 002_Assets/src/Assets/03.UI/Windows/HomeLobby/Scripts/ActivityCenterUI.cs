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
    private List<GameObject> mMsgItemList = new List<GameObject>();

    private UIGrid mDailyGrid;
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

    private int max_activityId;//记录目前最大的活动id，以便于加入新的活动.

    private int dailyTaskRewardNum; //the number of daily task reward needed collect,整个面板上的数量.
    private MyActivityUIInfosResult sortedListInfos;//一次赋值

    public GameObject dailyActivityNumObj1;
    public UILabel dailyActivityNumLabel1;
    public GameObject activityCenterObj2;
    public UILabel activityCenterLabel2;
    public GameObject dailyActivityNumObj2;
    public UILabel dailyActivityNumLabel2;

    public void ShowActRewardTip(float time, string msg)
    {
    }

    public void OnLeaveUI()
    {
    }

    private void OnClickActivityBack()
    {
    }

    public void OnEnterUI(GameObject uiRoot)
    {
    }

    private void DestroyCurrentItems()
    {
    }

    private void DestroyCurrentDailyItems()
    {
    }

    public void ChangePositionInList(int activity_id, bool isDelete = false)
    {
    }

    private void AddActivityItemToParent(string name, ActivityItemUIInf inf, Transform parent)
    {
    }

    public void InitMyActivityUI(bool rewardOrNot = false)
    {
    }

    public void SortActivityItems()
    {
    }

    private void CheckIsThereRewardLeft()
    {
    }

    public void SetDailyTaskRewardNumReduce()
    {
    }

    private void OnClickDayActivity()
    {
    }
    private void BeginSwitchTweenToDayActivity()
    {
    }
    private void SwicthToDayActivity()
    {
    }
    //日常任务.
    private void OnClickDayllyTask()
    {
    }
    //GetDailyActListCallback
    private void GetDailyActListCallback(CallCenter.ResultType result, int errorCode,
            MyDailyActUIInfosResult myActivityInfosResult, object param)
    {
    }
    //日常任务刷新完成.
    private void ToDayllyTaskTweened()
    {
    }

    private void OnTweenFinished()
    {

    }

    private void OnClickActivityCenter()
    {
    }

    private void GetActivitysListCallback(CallCenter.ResultType result, int errorCode,
            MyActivityUIInfosResult myActivityInfosResult, object param)
    {
    }

    private void BeginTween()
    {
    }

    private void ToActivityCenterTweeded()
    {
    }
    //日常任务界面自身的init方法.
    private void InitMyDailyTaskWindow()
    {
    }

    private void FreshDayTaskTwoNumObj(int dailyActivityCount, int ActCount)
    {
    }

    private void AddDailyASctItemToParent(string name, DailyActItemUIInf inf, Transform parent)
    {
    }
}
