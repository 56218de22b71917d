using System;
using System.Collections.Generic;
using UnityEngine;
using Random = System.Random;
using BaseUtil;

//集合类，用于记录本地缓存信息
public class SongRankCache
{
    public NeedQuerryData querryStatus;
    public Dictionary<int, SongRankInfo> rankInfoList;
    public uint totalCount;
    public int selfRank;
    public SongRankCache()
    {
        querryStatus = new NeedQuerryData();
        rankInfoList = new Dictionary<int, SongRankInfo>();
        totalCount = 0;
    }
}

//需求查询数据类
public class NeedQuerryData
{
    private bool mNeedQuerry;           //是否需要查询
    private long mLastQuerryTm;         //上次查询时间
    private int mFirstLocalRank;        //上次查询时的first
    private int mLastLocalRank;         //上次查询时的last

    public NeedQuerryData()
    {
        mNeedQuerry = false;
        mLastQuerryTm = 0;
        mFirstLocalRank = -1;
        mLastLocalRank = -1;
    }

    public void SetPage(int start, int end)
    {
            
    }

    public void ClearPage()
    {
       
    }

    public bool NeedQuerry
    {
        set { mNeedQuerry = value; }
    }
}

//用于标记歌曲信息
public class SongRankIdentifier
{
    private int mRankType;
    private int mSongId;
    private int mDifficulty;
    private int mGameModuleType;
    private int mSubType;

    public SongRankIdentifier(int rankType, int songId, int difficulty, int gameModuleType, int subType)
    {
        mRankType = rankType;
        mSongId = songId;
        mDifficulty = difficulty;
        mGameModuleType = gameModuleType;
        mSubType = subType;
    }
}

//歌曲排行榜信息缓存管理类
public class SongRankCacheManager
{
    private Dictionary<string, SongRankCache> mSongRankCacheTable;    //添加一个歌曲排行数据缓存表

    public SongRankCacheManager()
    {
        mSongRankCacheTable = new Dictionary<string, SongRankCache>();
    }

    public void ClearLocalSongRankInfos(SongRankIdentifier id)
    {

    }

    public void SetTotalCount(SongRankIdentifier id, int totalCount)
    {

    }

    public void RefreshLocalSongRankInfos(GameModule module, SongRankIdentifier id, List<SongRankInfo> infos)
    {

    }

    public void SetNeedQuerry(SongRankIdentifier id, bool b)
    {

    }

    public void ClearPage(SongRankIdentifier id)
    {

    }

    public void SetPage(SongRankIdentifier id, int start, int end)
    {

    }
}



public class RankModule : GameModule, IRank
{
    protected int mCurrentRankState;
    protected int mCurrentRankSubState;
    protected int mCurrentRankSelectIndex;
    protected float mCurrentScrollBarValue;
    protected int mRankNameLen;

    protected RankInfo selfWeekRankInfo;
    protected RankInfo selfWholeRankInfo;

    private NeedQuerryData mQuerryWeekStatus;
    private Dictionary<int, RankInfo> mLocalWeekRankInfoList;

    private NeedQuerryData mQuerryWholeStatus;
    private Dictionary<int, RankInfo> mLocalWholeRankInfoList;

    private ReplyAdvStageRankResult mAdvStageRankResult;
    private NeedQuerryData mQuerryAdvRankStatus;

    protected BaseUtil.time_t timeleft;
    protected FriendChallengeInfo frdChaInfo;

    protected uint weekTotalCount;
    protected uint wholeTotalCount;
    
    private SongRankCacheManager mSongRankCacheManager;     //歌曲榜单管理类

    #region 排行榜排行信息列表
    public int CurrentRankState
    {
        get { return mCurrentRankState; }
        set { mCurrentRankState = value; }
    }
    public int CurrentRankSubState
    {
        get { return mCurrentRankSubState; }
        set { mCurrentRankSubState = value; }
    }
    public int CurrentRankSelectIndex
    {
        get { return mCurrentRankSelectIndex; }
        set { mCurrentRankSelectIndex = value; }
    }

    public float CurrentScrollBarValue
    {
        get { return mCurrentScrollBarValue; }
        set { mCurrentScrollBarValue = value; }
    }
    public int RankNameLen
    {
        get { return mRankNameLen; }
    }
    #endregion

    public override void UpdateModule() { }

    void resetLocalFriendchaInfo()
    {
      
    }

    public void SaveAcceptHeartStatusToLocal(bool isAcceptHeart)
    {

    }

    public void SaveAcceptChalStatusToLocal(bool isAcceptChal)
    {

    }

    public void SaveNextSendHeartTimeToLocal(long playerId, BaseUtil.time_t next_time)
    {

    }

    public void ResetNeedQuerryWeek()
    {

    }

    public void ResetNeedQuerryWhole()
    {

    }

    public void ResetNeedQuerryMusicRank(SongRankIdentifier id)
    {
       
    }

    #region 查询排行榜

    void ClearLocalWeekRankInfos()
    {
        mLocalWeekRankInfoList.Clear();
    }

    void ClearLocalWholeRankInfos()
    {
        mLocalWholeRankInfoList.Clear();
    }

    void RefreshLocalWeekRankInfos(List<RankInfo> infos, int rankType)
    {

    }

    void RefreshLocalWholeRankInfos(List<RankInfo> infos, int rankType)
    {

    }

    //获取原始排行榜
    public void GetRankInfo(GameModeType mode, RankType type, int begin , int end, RankInfoLoaded callback, object param)
    {

    }

    void RequestRankInfo(RankType type, int begin, int end, GameModeType mode, RankInfoLoaded callback, object param)
    {

    }

    void OnRankInfoGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion
    
    #region 查询歌曲排行榜
    //获取歌曲排行榜
    public void GetSongRank(GameModeType mode, SongRank type, SongRankSubType sub_type, int stageIndex, int difficulty, SongRankLoaded callback)
    {

    }

    void RequestMusicRank(GameModeType mode, SongRank type, SongRankSubType sub_type, int stageIndex, int difficulty, SongRankLoaded callback)
    {

    }

    void OnMusicRankGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion
    
    #region 查询剧情副本榜单
    public void GetAdvStageRank(GameModeType mode, AdvStageRankLoaded callback)
    {

    }

    void OnAdvStageRankGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
      
    }

    public ReplyAdvStageRankResult GetCurAdvStageRankResult()
    {
        return mAdvStageRankResult;
    }

    public void ResetAdvStageRankStatus()
    {
       
    }
    //屏蔽的玩家需要在仅有本地发生改变，为避免屏蔽的玩家重新回到榜单上，本地需要锁定完整数据
    public void RefreshLocalAdvRankData()
    {

    }
    #endregion

    public void GetUserRank(GameModeType mode, RankType type, int countPerPage, UserRankLoaded callback)
    {

    }

    // 检查是否要发送查询赛季榜单的请求
    void CheckWholeUserRank(RankType type, int countPerPage, GameModeType mode, UserRankLoaded callback)
    {

    }

    void RequestUserRank(RankType type, int countPerPage, GameModeType mode, UserRankLoaded callback)
    {
        
    }

    void OnUserRankGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
      
    }

    #region 是否需要显示上周榜单

    public void QueryNeedShowLastWeekRank(QueryShowLastWeekRankLoaded callback)
    {

    }

    void OnQueryInfoGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public bool IsAcceptHeart()
    {
        return false;
    }

    public void SetAcceptHeart(bool val)
    {
        if (ModelManager.Instance.Get_playerInfo_byID(AccountManager.Instance.AccountId) != null)
            ModelManager.Instance.Get_playerInfo_byID(AccountManager.Instance.AccountId).IsAcceptHeart = val;
    }

    public int getSelfLevel()
    {
        return 0;
    }

    public RankInfo GetSelfRank()
    {
        return selfWeekRankInfo;
    }

    public FriendChallengeInfo GetPlayerChaInfo()
    {
        return frdChaInfo;
    }

    public void SetSelfNewWeekRank(int rank)
    {
        if (selfWeekRankInfo != null)
            selfWeekRankInfo.ranks = rank;
    }
    #endregion

    public void GetNewRank(RankType rank_type, bool is_friend_rank, int request_avatar_index, float scroll_bar_value, OnNewRankGet callback)
    {
    }
    
    void OnRankGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
       
    }

    #region 查询其他人头像信息
    public void GetSpecifiedPlayerAvatarInfo(UnifiedRankData unified_rank_data, int sex, SimpleAvatarInfo simple_info, OnPlayerAvatarInfoGet callback)
    {

    }

    public void OnAvatarInfoGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion
    
    #region 查询情侣头像信息
    public void GetSpecifiedLoverAvatarInfo(UnifiedRankData unified_rank_data, SimpleAvatarInfo male_avt, SimpleAvatarInfo female_avt, OnLoverAvatarInfoGet callback)
    {

    }

    public void OnLoverAvatarInfoGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion
}
