/*
 * Builds a UI record from a DailyActivityItemInfoData, copying its fields and casting
 * ActivityStatus to DailyActStatusType, which is declared below with Doing 0, CanReward 1 and
 * Rewarded 2.
 */
using System.Collections.Generic;

public class DailyActItemUIInf
{
	public int ActivityId;
	public DailyActStatusType ActivityStatus;
	public string ActivityName;
	public string ActivityDescribe;
	public SendClientActivityFinishData ActivitySchedule;
	public List<LotteryRewardInfo> ActivityRewardInfos;
	public DailyActItemUIInf(DailyActivityItemInfoData msg)
	{
		ActivityId = msg.ActivityId;
		// A code outside 0–2, say 3, still casts without error and simply has no named member.
		ActivityStatus = (DailyActStatusType)msg.ActivityStatus;
		ActivityName = msg.ActivityName;
		ActivityDescribe = msg.ActivityDescribe;
		ActivitySchedule = msg.ActivitySchedule;
		ActivityRewardInfos = msg.ActivityRewardInfos;
	}
}

public enum DailyActStatusType
{
	Doing = 0,			// 进行中
	CanReward = 1,		// 可领取
	Rewarded = 2,		// 已领取
}
