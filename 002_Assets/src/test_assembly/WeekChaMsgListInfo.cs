/*
 * Holds ChaMsgItemUIInf rows plus challenge-limit and refresh cost fields.
 */
using System.Collections.Generic;

public class WeekChaMsgListInfo
{
	public List<ChaMsgItemUIInf> WCHMsgListInfos;
	public bool max_chall_time_expired;
	public int max_chall_times;
	public int gold_to_refresh;
}
