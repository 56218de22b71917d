/// <summary>
/// Setting CurTime stores the time and records Environment.TickCount alongside it.
/// </summary>
internal class LogicTime
{
	private static int mStartTick;
	private static BaseUtil.time_t mCurTime;
	public static BaseUtil.time_t CurTime
	{
		set
		{
			mCurTime = value;
			mStartTick = System.Environment.TickCount;
		}
	}
}
