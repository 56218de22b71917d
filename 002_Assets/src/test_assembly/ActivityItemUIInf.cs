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
	public ActivityItemUIInf(ActivityItemInfoData msg)
	{
	}
}

public enum ActivityTimeShowType
{
}
