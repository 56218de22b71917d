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
	}
}

public enum DailyActStatusType
{
}
