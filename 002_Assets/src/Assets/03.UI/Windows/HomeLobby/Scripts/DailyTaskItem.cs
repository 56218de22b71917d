using UnityEngine;
using Mimemex.Msg;

using BaseUtil;

public class DailyTaskItem : MonoBehaviour
{
    public UISprite ItemBackSp;
    public UISprite RewardItemSp;
    public UILabel RewardNumLb;
    public UISprite FengeLineSp;
    public UILabel DescribeLb;
    public UIImageButton DrawRewardBt;
    public UILabel RewardName;
    public UISprite ScheduleBackSp;
    public UISprite ScheduleSp;
    public UILabel ScheduleLb;
    public UISprite RewardedSp;

    private DailyActItemUIInf mMsgData;
    private string rewardItemName;
    private ActivityCenterUI ui_instance;

    public void SetData(DailyActItemUIInf msgData, ActivityCenterUI ins)
    {
    }

    private void SwithDailyTaskStatus(DailyActStatusType actStatus)
    {
    }

    private void SetSchedule(SendClientActivityFinishData data)
    {
    }

    private void OnClickDrawReward()
    {
    }

    private void OnGetRewardCallBack(CallCenter.ResultType result, int errorCode,
            ReplyGetDailyActRewardMsg rewards_result, object param)
    {
    }

    private void DealWithTheRewardResult(ReplyGetDailyActRewardMsg rewards_result)
    {
    }
}
