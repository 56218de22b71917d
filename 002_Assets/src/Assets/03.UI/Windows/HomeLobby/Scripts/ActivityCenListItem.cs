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

    public void SetData(ActivityItemUIInf msgData, ActivityCenterUI ins)
    {
        mMsgData = msgData;
        ui_instance = ins;
        activityTitle.text = mMsgData.ActivityTitle;
        activityContent.text = mMsgData.ActivityContents;

        switchTimeShow((ActivityTimeShowType)msgData.ActivityTimeType, mMsgData.ActivityTimeInfo);
        switchActivityStatus((ActivityStatusType)msgData.ActivityStatus, mMsgData.ActivitySchedule);

        setRewardList();
        setActUrlPic();
    }

    private void switchTimeShow(ActivityTimeShowType _type, time_t timeinfo)
    {
    }

    private void switchActivityStatus(ActivityStatusType _type, SendClientActivityFinishData scheduleData)
    {
    }

    private void setRewardList()
    {
    }
  //设置活动奖励.
    private void setRewardInfo(int rewardRank, LotteryRewardInfo reward_info)
    {
       
    }
    //设置活动进度条.
    private void setSchedule(SendClientActivityFinishData data)
    {
    }

    private void OnTexLoad1(string path, string name, object obj, object param)
    {
    }

    private void OnTexLoad2(string path, string name, object obj, object param)
    {
    }

    private void OnTexLoad3(string path, string name, object obj, object param)
    {
    }

    private void OnClickDrawReward()
    {
    }

    private void OnGetRewardCallBack(CallCenter.ResultType result, int errorCode,
            ReplyGetActivityRewardsMsg rewards_result, object param)
    {
    }

    private void DealWithTheRewardResult(ReplyGetActivityRewardsMsg rewards_result)
    {
    }
    //图片链接的活动图
    private void setActUrlPic()
    {
    }

    private void OnActUrlPicLoad(string path, string name, object obj, object param)
    {
    }
}
