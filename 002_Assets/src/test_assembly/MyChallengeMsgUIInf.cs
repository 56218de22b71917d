public class MyChallengeMsgUIInf
{
	public long ChallengeMsgId;
	public string PlayerName;
	public Gender PlayerSex;
	public string HeadImage;
	public int ChallengeScore;
	public string SongName;
	public SongDif Difficulty;
	public ChallengeStatus ChallengeStatus;
	public long PlayerId;
	public int FriendShipPoint;
	public int RivalChallengeScore;
	public int SelfGameRank;
	public int RivalGameRank;
	public int Gold;
	public int RivalFriendSpPoint;
	public MyChallengeMsgUIInf(MyChallengeMsg msg)
	{
	}
}

public enum ChallengeStatus
{
}
