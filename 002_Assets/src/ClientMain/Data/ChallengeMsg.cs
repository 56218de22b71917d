/*
 * One challenge message as a numbered BaseUtil.ProtoBuf record. It holds the message and player
 * ids as long, a player's name, sex and head image string, and the song with an int difficulty. It
 * also holds paired values such as ChallengeScore and RivalChallengeScore, SelfGameRank and
 * RivalGameRank, and FriendShipPoint and RivalFriendSpPoint.
 */
using BaseUtil;

public class MyChallengeMsg
{
    [BaseUtil.ProtoBuf(Index = 1)]
    public long ChallengeMsgId;

    [BaseUtil.ProtoBuf(Index = 2)]
    public string PlayerName;

    [BaseUtil.ProtoBuf(Index = 3)]
    public int PlayerSex;

    [BaseUtil.ProtoBuf(Index = 4)]
    public string HeadImage;

    [BaseUtil.ProtoBuf(Index = 5)]
    public int ChallengeScore;

    [BaseUtil.ProtoBuf(Index = 6)]
    public string SongName;

    [BaseUtil.ProtoBuf(Index = 7)]
    public int Difficulty;

    [BaseUtil.ProtoBuf(Index = 8)]
    public int ChallengeStatus;

    [BaseUtil.ProtoBuf(Index = 9)]
    public long PlayerId;

    [BaseUtil.ProtoBuf(Index = 10)]
    public int FriendShipPoint;
	
	[BaseUtil.ProtoBuf(Index = 11)]
    public int RivalChallengeScore;
	
	[BaseUtil.ProtoBuf(Index = 12)]
    public int SelfGameRank;

    [BaseUtil.ProtoBuf(Index = 13)]
    public int RivalGameRank;
    
    [BaseUtil.ProtoBuf(Index = 14)]
    public int Gold;

    [BaseUtil.ProtoBuf(Index = 15)]
    public int RivalFriendSpPoint;



}
