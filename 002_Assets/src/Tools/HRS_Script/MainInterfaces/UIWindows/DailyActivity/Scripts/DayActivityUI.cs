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

    private const float TOTALACTIVITYVALUE = 100f;

    //跳转ui代码.
    public enum UITransCode
    {
        none = 0,
        lobby = 1,
        friendChallenge = 2,
        friendReward = 3,
        astrology = 4,
    }



    int mCurSelectBoxIndex = -1;
    int selectBoxIndex
    {
        set
        {
            mCurSelectBoxIndex = value;
            rewardItem.SetData(boxItems[mCurSelectBoxIndex].GetLotteryRewardInfo());
        }
    }

    /// <summary>
    /// 左上角日常任务完成数的提示.
    /// </summary>

    public void SetTaskNumShow(int num)
    {
    }

    public void SetActCenterNumShow(int num)
    {
    }

    public void InitThisPanelUI()
    {
    }
    private void CreateActivityConItem(List<DailyActivityCondData> data)
    {
    }

    private void SetItemDataForInfos(List<DailyActivityCondData> infos)
    {
    }

    void SwichSelectBox()
    {
    }

    void OnClickGetReward()
    { 
    }
    //领取日常任务累计点数的回调.
    void OnGetDailyActivityRewardHandler(int errorCode, int activeValue)
    {
    }

    void OnClickTransUIHandler(int transCode)
    {
    }
}
