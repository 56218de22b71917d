/*
 * Holds DailyActItemUIInf rows with two receivable-count fields.
 */
using System.Collections.Generic;

public class MyDailyActUIInfosResult
{
	public List<DailyActItemUIInf> mMyDailyActUIInfos;
	public int CanReceiveActCount;
	public int CanReceiveDailyActivityCount;
}
