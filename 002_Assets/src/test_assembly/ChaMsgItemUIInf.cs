/// <summary>
/// UI row built from a WeekChaMsgInfo. Scores, difficulty ratio, time, result and contact type are
/// always copied. The rival id, name, head image URL, song name, challenge id and the wrapped
/// MyChallengeMsgUIInf come from myChaMsgData only when it is non-null; otherwise they stay null or
/// 0.
/// </summary>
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
		WeekSelfScore = msg.WeekSelfScore;
		WeekRivalScore = msg.WeekRivalScore;
		ChaSongDifRatio = msg.ChaSongDifRatio;
		ChaTimeInfo = msg.ChaTimeInfo;
		ChaResultType = msg.ChaResultType;
		FdContactType = msg.FdContactType;
		if (msg.myChaMsgData != null)
		{
			msgChaInfo = new MyChallengeMsgUIInf(msg.myChaMsgData);
			RivalPlayerId = msg.myChaMsgData.PlayerId;
			RivalName = msg.myChaMsgData.PlayerName;
			RivalHeadImgUrl = msg.myChaMsgData.HeadImage;
			ChaSongName = msg.myChaMsgData.SongName;
			ChallengeId = msg.myChaMsgData.ChallengeMsgId;
		}
	}
}
