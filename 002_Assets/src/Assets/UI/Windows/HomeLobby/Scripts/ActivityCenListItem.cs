/*
 * Fills one activity-center row from an ActivityItemUIInf. The row shows the title and text, an
 * end-time label, the status button and masks, a progress count, up to three reward slots and a
 * banner image. SetData must run first, because it stores the data and the owning ActivityCenterUI
 * that the claim flow uses later. Images load through ResourceManager, and each load callback
 * swaps the texture in over its sprite fallback. A successful claim hands control back to
 * ActivityCenterUI, which shows a toast and rebuilds the whole list.
 */
using UnityEngine;
using Mimemex.Msg;

using BaseUtil;

public class ActivityCenListItem : MonoBehaviour
{
    public UISprite itemBkSp;
    public UISprite contentBkSp;
    public UILabel activityContent;
    public UILabel activityTitle;
    public UISprite timeShowSp;
    public UILabel timeShowTxt;
    public UISprite activityStatusSp;
    public UISprite activityScheduleSp;
    public UILabel activityScheduleTxt;
    public UIImageButton drawRewardButton;
    public GameObject RewardList;
    public UISprite reward1;
    public UISprite rewardIcon1;
    public UISprite rewardIconProp1;
    public UITexture rewardTexture1;
    public UISprite countBkSp1;
    public UILabel numOrTime1;
    public UISprite dressLevelSp1;
    public UISprite reward2;
    public UISprite rewardIcon2;
    public UISprite rewardIconProp2;
    public UITexture rewardTexture2;
    public UISprite countBkSp2;
    public UILabel numOrTime2;
    public UISprite dressLevelSp2;
    public UISprite reward3;
    public UISprite rewardIcon3;
    public UISprite rewardIconProp3;
    public UITexture rewardTexture3;
    public UISprite countBkSp3;
    public UILabel numOrTime3;
    public UISprite dressLevelSp3;
    public UISprite maskDark;
    public UISprite maskLight;
    public UITexture activityUrlPic;
    public UISprite defaultActPicSp;

    private ActivityItemUIInf mMsgData;
    private ActivityCenterUI ui_instance;

    /// <summary>
    /// Stores the data and the owner before the helpers run, because the reward, image and claim
    /// code read mMsgData rather than the argument.
    /// </summary>
    public void SetData(ActivityItemUIInf msgData, ActivityCenterUI ins)
    {
        mMsgData = msgData;
        ui_instance = ins;
        activityTitle.text = mMsgData.ActivityTitle;
        activityContent.text = mMsgData.ActivityContents;

        switchTimeShow(msgData.ActivityTimeType, mMsgData.ActivityTimeInfo);
        switchActivityStatus(msgData.ActivityStatus, mMsgData.ActivitySchedule);

        setRewardList();
        setActUrlPic();
    }

    private void switchTimeShow(ActivityTimeShowType _type, time_t timeinfo)
    {
        // The label shows only for end-time activities that have a time, formatted as month-day
        // hour:minute followed by the end marker. Any other case hides the sprite and blanks the
        // text.
        bool show = _type == ActivityTimeShowType.EndTime && timeinfo != null;
        timeShowSp.gameObject.SetActive(show);
        timeShowTxt.text = show ? timeinfo.dTime.ToString("MM-dd HH:mm") + "结束" : "";
    }

    private void switchActivityStatus(ActivityStatusType _type, SendClientActivityFinishData scheduleData)
    {
        // A status other than CanReward or Rewarded shows none of the button, the stamp or the
        // masks, so the row stays in its plain state.
        drawRewardButton.gameObject.SetActive(_type == ActivityStatusType.CanReward);
        activityStatusSp.gameObject.SetActive(_type == ActivityStatusType.Rewarded);
        maskLight.gameObject.SetActive(_type == ActivityStatusType.CanReward);
        maskDark.gameObject.SetActive(_type == ActivityStatusType.Rewarded);
        setSchedule(scheduleData);
    }

    private void setRewardList()
    {
        System.Collections.Generic.List<LotteryRewardInfo> list = mMsgData.ActivityRewardInfos;
        // Only three slots exist, so rewards past the third are not shown. With two rewards, slots
        // 1 and 2 are filled and slot 3 is hidden.
        UISprite[] slots = { reward1, reward2, reward3 };
        RewardList.SetActive(list != null && list.Count > 0);
        for (int i = 0; i < slots.Length; i++)
        {
            bool has = list != null && i < list.Count;
            slots[i].gameObject.SetActive(has);
            if (has)
                setRewardInfo(i + 1, list[i]);
        }
    }
  //设置活动奖励.
    private void setRewardInfo(int rewardRank, LotteryRewardInfo reward_info)
    {
        // The 1-based rank picks the matching widget from each three-element array, so rank must
        // be 1 to 3.
        int i = rewardRank - 1;
        // The reward Type indexes ItemData.REWARD_SPRITE directly and must fall within that table.
        new UISprite[] { rewardIcon1, rewardIcon2, rewardIcon3 }[i].spriteName = ItemData.REWARD_SPRITE[reward_info.Type];
        new UILabel[] { numOrTime1, numOrTime2, numOrTime3 }[i].text = reward_info.Count.ToString();
        // The level sprite appears only for item-type rewards.
        new UISprite[] { dressLevelSp1, dressLevelSp2, dressLevelSp3 }[i].gameObject.SetActive(reward_info.Type == (int)RewardType.RT_ITem);
        if (!string.IsNullOrEmpty(reward_info.Image))
            ResourceManager.Instance.CreateResource(reward_info.Image, new ResCallback[] { OnTexLoad1, OnTexLoad2, OnTexLoad3 }[i]);
    }
    //设置活动进度条.
    private void setSchedule(SendClientActivityFinishData data)
    {
        // A missing record or a total of zero hides the bar. Otherwise the text reads current over
        // total, such as 3/10.
        bool show = data != null && data.ActivityTotal > 0;
        activityScheduleSp.gameObject.SetActive(show);
        activityScheduleTxt.text = show ? data.ActivityCur + "/" + data.ActivityTotal : "";
    }

    private void OnTexLoad1(string path, string name, object obj, object param)
    {
        // A failed load leaves a null texture, which keeps the slot's reward sprite visible as the
        // fallback. A loaded texture hides the sprite. Slots 2 and 3 work the same way.
        rewardTexture1.mainTexture = obj as Texture;
        rewardIcon1.gameObject.SetActive(rewardTexture1.mainTexture == null);
    }

    private void OnTexLoad2(string path, string name, object obj, object param)
    {
        rewardTexture2.mainTexture = obj as Texture;
        rewardIcon2.gameObject.SetActive(rewardTexture2.mainTexture == null);
    }

    private void OnTexLoad3(string path, string name, object obj, object param)
    {
        rewardTexture3.mainTexture = obj as Texture;
        rewardIcon3.gameObject.SetActive(rewardTexture3.mainTexture == null);
    }

    private void OnClickDrawReward()
    {
        // Asks the activity module to claim this activity's reward by its id. The result comes
        // back in OnGetRewardCallBack.
        CallCenter.Instance.GetModule<IActivityCenter>().GetActivityReward(mMsgData.ActivityId, OnGetRewardCallBack, null);
    }

    private void OnGetRewardCallBack(CallCenter.ResultType result, int errorCode,
            ReplyGetActivityRewardsMsg rewards_result, object param)
    {
        // Both the call result and the server code must report success. Either failure shows the
        // claim-failed alert and leaves the row unchanged.
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "领取失败");
            return;
        }
        DealWithTheRewardResult(rewards_result);
    }

    private void DealWithTheRewardResult(ReplyGetActivityRewardsMsg rewards_result)
    {
        ui_instance.ShowActRewardTip(2f, "领取成功");
        // ChangePositionInList re-sorts the owner's list and rebuilds every row, so this row's
        // GameObject is queued for destruction by the call.
        ui_instance.ChangePositionInList(mMsgData.ActivityId);
    }
    //图片链接的活动图
    private void setActUrlPic()
    {
        // The default picture shows until a loaded texture replaces it. With no URL it stays.
        defaultActPicSp.gameObject.SetActive(true);
        if (!string.IsNullOrEmpty(mMsgData.ActPictureUrl))
            ResourceManager.Instance.CreateResource(mMsgData.ActPictureUrl, OnActUrlPicLoad);
    }

    private void OnActUrlPicLoad(string path, string name, object obj, object param)
    {
        activityUrlPic.mainTexture = obj as Texture;
        defaultActPicSp.gameObject.SetActive(activityUrlPic.mainTexture == null);
    }
}
