/// <summary>
/// UI row copied field by field from a VersusListItemMsgInfo with no conversion. It holds both
/// players' names, scores, photo URLs and ids, the song and reward type, and the int flags
/// IsFinished and WinOrNot, which stay ints rather than bools.
/// </summary>
public class VersusListItemUIInf
{
	public long VersusId;
	public string SelfName;
	public int SelfScore;
	public string SelfPhotoUrl;
	public string SongName;
	public int RewardType;
	public string RivalName;
	public int RivalScore;
	public string RivalPhotoUrl;
	public int IsFinished;
	public int WinOrNot;
	public long SelfPlayerId;
	public long RivalPlayerId;
	public VersusListItemUIInf(VersusListItemMsgInfo msg)
	{
		VersusId = msg.VersusId;
		SelfName = msg.SelfName;
		SelfScore = msg.SelfScore;
		SelfPhotoUrl = msg.SelfPhotoUrl;
		SongName = msg.SongName;
		RewardType = msg.RewardType;
		RivalName = msg.RivalName;
		RivalScore = msg.RivalScore;
		RivalPhotoUrl = msg.RivalPhotoUrl;
		IsFinished = msg.IsFinished;
		WinOrNot = msg.WinOrNot;
		SelfPlayerId = msg.SelfPlayerId;
		RivalPlayerId = msg.RivalPlayerId;
	}
}
