/*
 * Holds MyChallengeMsgUIInf rows with a song name and refresh hours.
 */
using System.Collections.Generic;

public class MyChallengeMsgResult
{
	public List<MyChallengeMsgUIInf> mChallengeMsgInfos;
	public string mSongNameToday;
	public int mHoursToRefresh;
}
