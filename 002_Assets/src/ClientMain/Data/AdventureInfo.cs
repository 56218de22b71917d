using System.Net.Sockets;
using BaseUtil;
using System;
using CSProtocol;

/// <summary>
/// 主线副本信息
/// </summary>
public class MainAdventureData
{
	/// <summary>
	/// 闯关是否已经结束
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 1)]
	public bool Finished;

	/// <summary>
	/// 副本名称
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 2)]
	public string AdvName;

	/// <summary>
	/// 下一首曲目
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 3)]
	public string CurSong;

	/// <summary>
	/// 曲目对应的歌手
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 4)]
	public string CurSinger;

	/// <summary>
	/// 当前闯关关数
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 5)]
	public int CurStageIndex;

	/// <summary>
	/// 当前关卡的难度
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 6)]
	public string CurDiffcult;

	/// <summary>
	/// 可跳过闯关
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 7)]
	public int SkipHp;
	
	//跳过关卡价格
	[BaseUtil.ProtoBuf(Index = 8)]
	public int SkipPrice;
} 

/// <summary>
/// 限时副本信息
/// </summary>
public class LimitedAdventureData
{

	/// <summary>
	/// 闯关ID
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 1)]
	public int ID;

	/// <summary>
	/// 闯关是否已经结束
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 2)]
	public bool Finished;

	/// <summary>
	/// 副本名称
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 3)]
	public string AdvName;

	/// <summary>
	/// 副本描述
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 4)]
	public string AdvDesc;

	/// <summary>
	/// 此时所在关卡
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 5)]
	public int CurStageIndex;

	/// <summary>
	/// 总关卡数
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 6)]
	public int TotalStageNum;


	/// <summary>
	/// 副本开始时间
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 7)]
	public BaseUtil.time_t StartTime;

	/// <summary>
	/// 副本结束时间
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 8)]
	public BaseUtil.time_t EndTime;

	/// <summary>
	/// 限时副本歌曲难度
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 9)]
	public string Diffculty;

	/// <summary>
	/// 礼包的档次
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 10)]
	public int GiftQuality;

	/// <summary>
	/// 礼包描述
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 11)]
	public string GiftTip;

	/// <summary>
	/// 可重置副本
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 12)]
	public bool CanReset;

	/// <summary>
	/// 副本重置价格
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 13)]
	public int ResetFee;

	/// <summary>
	/// 可跳过闯关
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 14)]
	public int SkipHp;
	
	//跳过关卡价格
	[BaseUtil.ProtoBuf(Index = 15)]
	public int SkipPrice;

    /// <summary>
    /// Index 16 follows SkipPrice at 15. New fields take the next unused Index rather than reusing
    /// one, so earlier fields keep their meaning.
    /// </summary>
    [BaseUtil.ProtoBuf(Index = 16)]
    public string icon;
	
	
    /// <summary>
    /// Last tagged field, Index 17. Like the other strings it stays null when it is not set.
    /// </summary>
    [BaseUtil.ProtoBuf(Index = 17)]
    public string stationName;
	
	
}
