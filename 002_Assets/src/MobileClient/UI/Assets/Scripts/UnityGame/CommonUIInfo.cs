/*
 * Holds UI state shared between screens in one lazily created CommonUIInfo: game start and result
 * data, the selected friend, challenge targets, week challenge replies and pop-up flags. Clear
 * drops the object so that the next Instance read builds a new one. Building a new one also
 * reloads the error config file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using High;
using BaseUtil;

public class LoadingInfo
{
    public string SongName;

    public string ArtistName;

    public GameDiffcult Diffculty;
}
public class CommonUIInfo
{
    static CommonUIInfo sIns = null;

    /// <summary>
    /// Public, so an object built with new is separate from Instance. Only the loading info,
    /// UISequences and errCfg are created here.
    /// </summary>
    public CommonUIInfo()
    {
        LoadInfo = new LoadingInfo();
        UISequences = new Queue<MainStateManager.State>();
        // ErrorConfig reads Data/ErrorConfig.txt in its constructor, so creating this object
        // touches the file system and throws if that file is absent.
        errCfg = new ErrorConfig();
    }
    #region info in game
    //开始游戏
    public GameStartInfo GameInfo;
    //游戏结果
    public GameResult ResultInfo;
    //录制
    public RecordPlayer record_player;
    //读圈参数
    public LoadingInfo LoadInfo;
    #endregion
    #region info in prepare game

    public GameDiffcult musicDiff;
    //当前所选好友
    public long CurSelectFriendID;
    //当前所选好友名
    public string CurSelectFriendName;
    //当前所选好友名图像
    public Texture CurSelectFriedPhoto;

    public Texture mySelfPhoto;
    
    public List<MobilePlayerInvitePartnerInfo> AdvInvitedList;

    
    #endregion

    public WorldMapStationStaticInfo stationStaticInfo;

    public ReplyGameResultReply GameResult;

    public ReplayChallengeGameResultReply ChallengeResult;

    public ReplayRespondChallengeResultReply RespondChallengeResult;

    /// <summary>
    /// Nothing here enqueues or dequeues, so the order is whatever callers keep.
    /// </summary>
    public Queue<MainStateManager.State> UISequences;

    public string AdventureFinishUIStationName;

    public int AdventureFinishUIStationRank;
    
    public LevelUpData LevelUpUIdata;
    
    public AstrologyDrawType curSelectAstrologyType;
    
    public bool friendBonusOpenByWithOutClickButton;

    public bool IsLoadInfInLobby;

    public bool IsNeedPopVSResult;

    public bool IsPopedVSResult;

    public bool IsFinishedPopVSResult;

    public bool StopTopBarUpdate;
    
    public ErrorConfig errCfg;

    public WorldMatchUIState worldMatchUIState;

    bool needPullMagicLamp;

    public bool isNeedShowMagicLamp;
    
	/// <summary>
	/// DateTime.MinValue until something sets it.
	/// </summary>
	public DateTime lastRequestMagicLampTime;
	
	public RankType curRankTypeInLobby;
	
	public int SelectedWeekChallengeIndex;

    public ReplyWeeklyChalMusicListLastTime weekChalMusicLastTime;

    // 本周挑战的排名和关卡 (GetMyWeeklyChallenge 的回复)
    public ReplyWeeklyChallengeLevelList weekChalLevelList;
    
    public bool ComeFromLobby ;
	
	 public bool IsNeedToRequestInviteList;
	 
	 public bool IsPushedVSResultState;
	 
	 public DressUI.DressUIState dressUIState;

	 public int UserCardTagIndex;
	 
	 public bool bInLobby;

	 public long DestPlayerID;

	 public MessageMainWindow.ToggleTagsState messageTogState;

	 public bool isFromRefelect;

	 public PrepareState prepareState;

	 public RankInfo challengeHimRankInfo;

	 public int challengeHimDifficulty;

	 public long challengeHimMsgId;

	 public int challengeHimSongId;

    /// <summary>
    /// Write-only; the value lands in the private needPullMagicLamp field.
    /// </summary>
    public bool isNeedPullMagicLamp
    {
        set
        {
            needPullMagicLamp = value;
        }
    }


    public static CommonUIInfo Instance
    {
        get
        {
            if(sIns == null)
            {
                sIns = new CommonUIInfo();
            }
            return sIns;
        }
    }
    // 下次取 Instance 时重新创建
    public void Clear()
        {
            sIns = null;
        }
}
