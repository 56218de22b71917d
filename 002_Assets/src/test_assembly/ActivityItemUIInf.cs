/*
 * Turns a server ActivityItemInfoData into a UI-side record. The constructor copies each field and
 * casts the two int codes to ActivityStatusType and to the ActivityTimeShowType enum declared
 * below.
 */
using System.Collections.Generic;

public class ActivityItemUIInf
{
	public int ActivityId;
	public ActivityStatusType ActivityStatus;
	public ActivityTimeShowType ActivityTimeType;
	public string ActivityTitle;
	public string ActivityContents;
	public BaseUtil.time_t ActivityTimeInfo;
	public SendClientActivityFinishData ActivitySchedule;
	public List<LotteryRewardInfo> ActivityRewardInfos;
	public string ActPictureUrl;
	/// <summary>
	/// ActivityRewardInfos ends up as the same List instance the message holds, so a change made
	/// through either object shows in both. An int code outside the enum still casts without error;
	/// for example, 2 becomes an ActivityTimeShowType with no name.
	/// </summary>
	public ActivityItemUIInf(ActivityItemInfoData msg)
	{
		ActivityId = msg.ActivityId;
		ActivityStatus = (ActivityStatusType)msg.ActivityStatus;
		ActivityTimeType = (ActivityTimeShowType)msg.ActivityTimeType;
		ActivityTitle = msg.ActivityTitle;
		ActivityContents = msg.ActivityContents;
		ActivityTimeInfo = msg.ActivityTimeInfo;
		ActivitySchedule = msg.ActivitySchedule;
		ActivityRewardInfos = msg.ActivityRewardInfos;
		ActPictureUrl = msg.ActPictureUrl;
	}
}

public enum ActivityTimeShowType
{
	None = 0,			// 长期活动, 不显示时间
	EndTime = 1,		// 显示结束时间
}
