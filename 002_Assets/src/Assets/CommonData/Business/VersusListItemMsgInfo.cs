using System;
using BaseUtil;


public class VersusListItemMsgInfo
{
    [ProtoBuf(Index=1)]
    public long VersusId;           // 对战的 id

    [ProtoBuf(Index=2)]
	public string SelfName;			// 玩家自己的昵称

    [ProtoBuf(Index=3)]
    public int SelfScore;			// 玩家自己的分数

	[ProtoBuf(Index=4)]
	public string SelfPhotoUrl;		// 玩家自己的头像图片地址

    [ProtoBuf(Index=5)]
    public string SongName;			// 准备挑战的歌曲名字

	[ProtoBuf(Index=6)]
    public int RewardType;			// 对战胜利奖励的类型， 1"赠点", 2, "装备碎片";

    [ProtoBuf(Index=7)]
	public string RivalName;		// 对手的昵称

    [ProtoBuf(Index=8)]
    public int RivalScore;			// 对 手的分数

	[ProtoBuf(Index=9)]
	public string RivalPhotoUrl;	// 对手头像图片的url地址

    [ProtoBuf(Index=10)]
    public int IsFinished;			// 是否结束0, 未结束, 1, 已结束

    /// <summary>
    /// This is an int, so compare with 0 for the default noted here. Read it only when IsFinished
    /// is 1.
    /// </summary>
    [ProtoBuf(Index=11)]
    public int WinOrNot;			// 是否胜利, 未结束默认 false

    [ProtoBuf(Index=12)]
    public long SelfPlayerId;

    [ProtoBuf(Index=13)]
    public long RivalPlayerId;
};
