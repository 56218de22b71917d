/// <summary>
/// UI record copied field by field from a MyChallengeMsg, with PlayerSex, Difficulty and
/// ChallengeStatus cast to Gender, SongDif and ChallengeStatus. Every cast accepts any int without
/// error, so a Difficulty of 9 stays 9 as a SongDif even if no member has that value.
/// </summary>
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
		ChallengeMsgId = msg.ChallengeMsgId;
		PlayerName = msg.PlayerName;
		PlayerSex = (Gender)msg.PlayerSex;
		HeadImage = msg.HeadImage;
		ChallengeScore = msg.ChallengeScore;
		SongName = msg.SongName;
		Difficulty = (SongDif)msg.Difficulty;
		ChallengeStatus = (ChallengeStatus)msg.ChallengeStatus;
		PlayerId = msg.PlayerId;
		FriendShipPoint = msg.FriendShipPoint;
		RivalChallengeScore = msg.RivalChallengeScore;
		SelfGameRank = msg.SelfGameRank;
		RivalGameRank = msg.RivalGameRank;
		Gold = msg.Gold;
		RivalFriendSpPoint = msg.RivalFriendSpPoint;
	}
}

public enum ChallengeStatus
{
}
