public class ChaMsgItemUIInf
{
	public long RivalPlayerId;
	public string RivalName;
	public string RivalHeadImgUrl;
	public int WeekSelfScore;
	public int WeekRivalScore;
	public string ChaSongName;
	public int ChaSongDifRatio;
	public BaseUtil.time_t ChaTimeInfo;
	public int ChaResultType;
	public long ChallengeId;
	public int FdContactType;
	public MyChallengeMsgUIInf msgChaInfo;
	public ChaMsgItemUIInf(WeekChaMsgInfo msg)
	{
	}
}
