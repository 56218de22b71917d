/*
 * Holds ActivityItemUIInf rows with two daily reward counts.
 */
using System.Collections.Generic;

public class MyActivityUIInfosResult
{
	public List<ActivityItemUIInf> mMyActivityUIInfos;
	public int DailyTaskRewardNum;
	public int CanReceiveDailyActivityCount;
}
