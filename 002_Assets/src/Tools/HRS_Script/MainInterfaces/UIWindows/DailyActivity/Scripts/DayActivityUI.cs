/*
 * Runs the daily-activity panel: the activity-points bar with reward boxes along it, a list of
 * conditions that earn points, and a reward preview with a claim button. InitThisPanelUI reads the
 * module's cached daily info. It builds the condition rows and boxes only on its first call and
 * updates them on later calls. Selecting a box updates the preview and the claim button. A
 * successful claim asks the server for fresh info and calls InitThisPanelUI again.
 */
using UnityEngine;
using System.Collections.Generic;
using Mimemex.Msg;

//日活ui的管理脚本,

public class DayActivityUI : MonoBehaviour
{
    public UILabel activeValueLabel;
    public UILabel descStrLabel;
    public UISlider topAcitveValueSlider;
    public UISprite topActiveWidthSpr;

    public GameObject rewardSignObj;
    public UISprite rewardSignSpr;

    public UISprite rewardLabelObj;
    public UILabel rewardSignLabel;

    public GameObject taskRewardsNumObj;
    public UILabel taskRewardsNumLabel;
    public GameObject activityCenterObj1;
    public UILabel activityCenterLabel1;


    public UIImageButton rewardGetButton;

    public UIGrid conListGrid;
    public UIDraggablePanel conDragPanel;

    private DayActivityBoxItem[] boxItems;
    private List<DayActivityConItem> conItems;
    public DayActivityRewardItem rewardItem;

    /// <summary>
    /// The points scale: the bar is full at 100, and box positions use the same scale.
    /// </summary>
    private const float TOTALACTIVITYVALUE = 100f;
    private const string BoxItemRes = "UI/DayActivity/DayActivityBoxItem";
    private const string ConItemRes = "UI/DayActivity/DayActivityConItem";

    //跳转ui代码.
    public enum UITransCode
    {
        none = 0,
        lobby = 1,
        friendChallenge = 2,
        friendReward = 3,
        astrology = 4,
    }



    /// <summary>
    /// Stays -1 until InitThisPanelUI picks a box.
    /// </summary>
    int mCurSelectBoxIndex = -1;
    int selectBoxIndex
    {
        set
        {
            mCurSelectBoxIndex = value;
            // Setting the index pushes that box's first reward into the preview item.
            rewardItem.SetData(boxItems[mCurSelectBoxIndex].GetLotteryRewardInfo());
        }
    }

    /// <summary>
    /// 左上角日常任务完成数的提示.
    /// </summary>

    public void SetTaskNumShow(int num)
    {
        taskRewardsNumObj.SetActive(num > 0);
        taskRewardsNumLabel.text = num.ToString();
    }

    public void SetActCenterNumShow(int num)
    {
        activityCenterObj1.SetActive(num > 0);
        activityCenterLabel1.text = num.ToString();
    }

    public void InitThisPanelUI()
    {
        ReplyGetDailyActivityInfosResultMsg infos = CallCenter.Instance.GetModule<IActivityCenter>().GetDailyActivityInfos();
        // With no cached info the panel is left as it was.
        if (infos == null)
            return;
        activeValueLabel.text = infos.activityValue.ToString();
        descStrLabel.text = infos.tipDes;
        // For example, 45 points fills the slider to 0.45.
        topAcitveValueSlider.value = infos.activityValue / TOTALACTIVITYVALUE;
        rewardSignObj.SetActive(infos.canReciveActivityCount > 0);
        rewardSignLabel.text = infos.canReciveActivityCount.ToString();
        SetTaskNumShow(infos.canReciveQuestCount);
        CreateActivityConItem(infos.dailyCondDataList);
        // Rows are created once from the first list. Later updates fill only as many rows as both
        // lists have.
        SetItemDataForInfos(infos.dailyCondDataList);
        if (boxItems == null)
        {
            // The box count is fixed by the first reply. Later replies must have at least as many
            // reward entries, because each box reads rewardInfoList[i].
            boxItems = new DayActivityBoxItem[infos.rewardInfoList.Count];
            for (int i = 0; i < boxItems.Length; i++)
            {
                boxItems[i] = NGUITools.AddChild(topAcitveValueSlider.gameObject, (GameObject)Resources.Load(BoxItemRes)).GetComponent<DayActivityBoxItem>();
                // Only the last box uses the big-box sprites.
                boxItems[i].isBigBox = i == boxItems.Length - 1;
                // The index comes from the clicked box, so the selection follows clicks.
                boxItems[i].onClickDayActivityBoxItemHandler = delegate(int index) { mCurSelectBoxIndex = index; SwichSelectBox(); };
            }
        }
        // Each box's x is the bar width times its threshold over 100, so a 500-wide bar puts a
        // 60-point box at 300.
        float width = topActiveWidthSpr.transform.localScale.x;
        for (int i = 0; i < boxItems.Length; i++)
            boxItems[i].InitBoxItem(infos.rewardInfoList[i], infos.activityValue, i, width * infos.rewardInfoList[i].value / TOTALACTIVITYVALUE);
        // 默认选中第一个可领取的宝箱, 没有时选第一个未领取的
        mCurSelectBoxIndex = infos.rewardInfoList.FindIndex(r => !r.hasGet && r.value <= infos.activityValue);
        // If no box is claimable, the first unclaimed box is chosen, and box 0 when all are
        // claimed. The reward list must not be empty, because SwichSelectBox indexes it.
        if (mCurSelectBoxIndex < 0)
            mCurSelectBoxIndex = System.Math.Max(0, infos.rewardInfoList.FindIndex(r => !r.hasGet));
        SwichSelectBox();
    }
    private void CreateActivityConItem(List<DailyActivityCondData> data)
    {
        // Condition rows are built only once, so a later list with more entries gets no extra
        // rows.
        if (conItems != null)
            return;
        conItems = new List<DayActivityConItem>();
        foreach (DailyActivityCondData d in data)
        {
            DayActivityConItem item = NGUITools.AddChild(conListGrid.gameObject, (GameObject)Resources.Load(ConItemRes)).GetComponent<DayActivityConItem>();
            item.onClickTransUIHandler = OnClickTransUIHandler;
            conItems.Add(item);
        }
    }

    private void SetItemDataForInfos(List<DailyActivityCondData> infos)
    {
        for (int i = 0; i < conItems.Count && i < infos.Count; i++)
            conItems[i].SetData(infos[i]);
    }

    void SwichSelectBox()
    {
        foreach (DayActivityBoxItem box in boxItems)
            box.SetBoxesSelected(mCurSelectBoxIndex);
        selectBoxIndex = mCurSelectBoxIndex;
        ReplyGetDailyActivityInfosResultMsg infos = CallCenter.Instance.GetModule<IActivityCenter>().GetDailyActivityInfos();
        DailyActivityRewardInfo selected = infos.rewardInfoList[mCurSelectBoxIndex];
        // The claim button shows only for an unclaimed box whose threshold the current points
        // reach.
        rewardGetButton.gameObject.SetActive(!selected.hasGet && selected.value <= infos.activityValue);
    }

    void OnClickGetReward()
    {
        ReplyGetDailyActivityInfosResultMsg infos = CallCenter.Instance.GetModule<IActivityCenter>().GetDailyActivityInfos();
        // The claim sends the selected box's threshold value, not its index.
        CallCenter.Instance.GetModule<IActivityCenter>().RequestGetDailyActivityReward(OnGetDailyActivityRewardHandler, infos.rewardInfoList[mCurSelectBoxIndex].value);
    }
    //领取日常任务累计点数的回调.
    void OnGetDailyActivityRewardHandler(int errorCode, int activeValue)
    {
        if (errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "领取失败");
            return;
        }
        // 重新取活跃度信息刷新宝箱
        CallCenter.Instance.GetModule<IActivityCenter>().RequestGetDailyActivityInfos(InitThisPanelUI);
    }

    void OnClickTransUIHandler(int transCode)
    {
        // The array order matches UITransCode, so code 1 opens the lobby and code 4 astrology.
        // Codes must be 0 to 4.
        MainStateManager.State[] states = { MainStateManager.State.None, MainStateManager.State.Lobby, MainStateManager.State.Social,
            MainStateManager.State.MessageMainWindow, MainStateManager.State.Astrology };
        if (transCode != (int)UITransCode.none)
            SwitchStateHelper.SwitchState(states[transCode], null);
    }
}
