/*
 * Defines the activity center contract. Regular and daily activity lists are fetched, and their
 * rewards claimed, by methods that answer through callback delegates; most of these also take an
 * object param. The two ...Msg properties hold the UI data for those screens.
 * GetDailyActivityInfos returns its reply synchronously, with no callback, unlike
 * RequestGetDailyActivityInfos.
 */
using UnityEngine;

public interface IActivityCenter
{
        ///我的活动界面相关信息
        MyActivityUIInfosResult MyActivityInfosMsg { get; set; }

        //我的日常活动界面相关信息
        MyDailyActUIInfosResult MyDailyActInfosMsg { get; set; }
        
        //操作活动相关信息
		void ChangeActivityInfosStatus(int activityId, ActivityStatusType statusType);
		
        //获取活动列表
		void GetAllActivityInfosList(OnRecvActivityInfosCallback callback, object param);

        //获取奖励
		void GetActivityReward(int activity_id, OnRecvGetActivityRewardCallback callback, object param);
        
        //获取日常活动列表
        void GetAllDailyActInfosList(OnRecvDailyActInfosCallback callback, object param);

        //获取日常活动奖励
        void GetDailyActReward(int activity_id, OnRecvGetDailyActRewardCallback callback, object param);


        //客户端向服务器请求日常活动信息
        void RequestGetDailyActivityInfos(OnGetDailyActivityInfosCB cb);
        //向cache中直接请求的DailyActiviityInfo调用此函数
        ReplyGetDailyActivityInfosResultMsg GetDailyActivityInfos();
        //客户端向服务器请求每日活动的奖励
        void RequestGetDailyActivityReward(OnGetDailyActivityRewardCB cb, int activeValue);
}

/// <summary>
/// Explicit values 0, 1 and 2 pin the numbering, so reordering members keeps the same status codes
/// that ChangeActivityInfosStatus receives.
/// </summary>
public enum ActivityStatusType
{
    Doing = 0,          // 进行中
    CanReward = 1,      // 可领取
    Rewarded = 2,       // 已领取
}
