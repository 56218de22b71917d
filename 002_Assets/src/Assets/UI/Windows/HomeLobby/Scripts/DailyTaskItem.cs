/*
 * Fills one daily-task row from a DailyActItemUIInf and runs its claim. The row shows the first
 * reward's sprite, count and name, the status button and stamp, and a progress bar scaled against
 * its background. After a successful claim, the row takes the status the server returns and writes
 * the new stamina into the character data. It then tells the owning ActivityCenterUI to lower its
 * badge count and show a toast.
 */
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
        mMsgData = msgData;
        ui_instance = ins;
        RewardName.text = msgData.ActivityName;
        DescribeLb.text = msgData.ActivityDescribe;
        // Only the first reward is shown. With none, the reward widgets keep their prefab values
        // and rewardItemName stays null.
        if (msgData.ActivityRewardInfos != null && msgData.ActivityRewardInfos.Count > 0)
        {
            LotteryRewardInfo reward = msgData.ActivityRewardInfos[0];
            RewardItemSp.spriteName = ItemData.REWARD_SPRITE[reward.Type];
            RewardNumLb.text = reward.Count.ToString();
            // A count of 5, for example, gives "5" followed by the reward's name. This text is
            // used later in the success toast.
            rewardItemName = reward.Count + ItemData.REWARD_NAME[reward.Type];
        }
        SwithDailyTaskStatus(msgData.ActivityStatus);
        SetSchedule(msgData.ActivitySchedule);
    }

    private void SwithDailyTaskStatus(DailyActStatusType actStatus)
    {
        DrawRewardBt.gameObject.SetActive(actStatus == DailyActStatusType.CanReward);
        RewardedSp.gameObject.SetActive(actStatus == DailyActStatusType.Rewarded);
    }

    private void SetSchedule(SendClientActivityFinishData data)
    {
        bool show = data != null && data.ActivityTotal > 0;
        ScheduleBackSp.gameObject.SetActive(show);
        if (!show)
            return;
        Vector3 back = ScheduleBackSp.transform.localScale;
        // The bar width is the background width times current over total, in float math: a width
        // of 200 with 3 of 5 gives 120. A current value above the total makes the bar wider than
        // its background.
        ScheduleSp.transform.localScale = new Vector3(back.x * data.ActivityCur / data.ActivityTotal, back.y, back.z);
        ScheduleLb.text = data.ActivityCur + "/" + data.ActivityTotal;
    }

    private void OnClickDrawReward()
    {
        CallCenter.Instance.GetModule<IActivityCenter>().GetDailyActReward(mMsgData.ActivityId, OnGetRewardCallBack, null);
    }

    private void OnGetRewardCallBack(CallCenter.ResultType result, int errorCode,
            ReplyGetDailyActRewardMsg rewards_result, object param)
    {
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "领取失败");
            return;
        }
        DealWithTheRewardResult(rewards_result);
    }

    private void DealWithTheRewardResult(ReplyGetDailyActRewardMsg rewards_result)
    {
        // The status comes from the reply, so the button and stamp follow the server rather than
        // assuming Rewarded.
        SwithDailyTaskStatus((DailyActStatusType)rewards_result.nowActivityStatus);
        DataManager.Instance.CharInfo.hp = rewards_result.stamina;
        ui_instance.SetDailyTaskRewardNumReduce();
        ui_instance.ShowActRewardTip(2f, "获得" + rewardItemName);
    }
}
