/*
 * Caches rank boards on the client so repeated views within five minutes need no server call.
 * NeedQuerryData records when a range of ranks was fetched and which range it was, and reports the
 * cache stale after five minutes or when forced. SongRankCacheManager holds one SongRankCache per
 * song board, found by the string key of SongRankIdentifier. RankModule keeps the week and whole
 * boards in dictionaries keyed by rank and serves GetRankInfo and GetSongRank from them when the
 * cache covers the request. Otherwise it sends a request whose successful reply replaces the
 * cache. It also caches the player's own entries, the adventure stage board and challenge info,
 * and forwards avatar lookups uncached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = System.Random;
using BaseUtil;

//集合类，用于记录本地缓存信息
public class SongRankCache
{
    /// <summary>
    /// Tells whether this song board must be fetched again and which ranks it holds.
    /// </summary>
    public NeedQuerryData querryStatus;
    /// <summary>
    /// Keyed by rank, so two entries with the same rank keep the later one.
    /// </summary>
    public Dictionary<int, SongRankInfo> rankInfoList;
    /// <summary>
    /// Set to the number of entries received, not to a server total.
    /// </summary>
    public uint totalCount;
    /// <summary>
    /// self_rank from the last successful reply; 0 until then.
    /// </summary>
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

    /// <summary>
    /// With no query time recorded, NeedQuerry is true until SetPage runs; -1 marks that no range
    /// is held.
    /// </summary>
    public NeedQuerryData()
    {
        mNeedQuerry = false;
        mLastQuerryTm = 0;
        mFirstLocalRank = -1;
        mLastLocalRank = -1;
    }

    /// <summary>
    /// Records an inclusive rank range with the current UTC time and clears the forced flag, making
    /// the cache fresh for five minutes.
    /// </summary>
    public void SetPage(int start, int end)
    {
        mFirstLocalRank = start;
        mLastLocalRank = end;
        mLastQuerryTm = DateTime.UtcNow.Ticks;
        mNeedQuerry = false;
    }

    /// <summary>
    /// Zeroing the time makes NeedQuerry true again; the forced flag is left as it was.
    /// </summary>
    public void ClearPage()
    {
        mFirstLocalRank = -1;
        mLastLocalRank = -1;
        mLastQuerryTm = 0;
    }

    //缓存的有效时间
    public static readonly TimeSpan CacheTime = TimeSpan.FromMinutes(5);

    public bool NeedQuerry
    {
        // Ticks count 100-nanosecond units, so five minutes is 3,000,000,000 ticks. A page stamped
        // at T is stale once more than that has passed.
        get { return mNeedQuerry || mLastQuerryTm == 0 || DateTime.UtcNow.Ticks - mLastQuerryTm > CacheTime.Ticks; }
        // The setter only sets the forced flag. Setting false cannot make an unset or expired
        // cache fresh.
        set { mNeedQuerry = value; }
    }

    //本地缓存是否已包含 [start, end]
    public bool Covers(int start, int end)
    {
        // After SetPage(1, 50), Covers(11, 20) is true while Covers(41, 60) is false. Nothing is
        // covered once NeedQuerry is true.
        return !NeedQuerry && start >= mFirstLocalRank && end <= mLastLocalRank;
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

    public string Key
    {
        // Type 1, song 1002, difficulty 3, mode 0 and sub type 1 give "1_1002_3_0_1". Identifiers
        // with equal fields therefore share one cache.
        get { return mRankType + "_" + mSongId + "_" + mDifficulty + "_" + mGameModuleType + "_" + mSubType; }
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

    /// <summary>
    /// Never returns null. An unknown key gets a new empty cache, stored at once, so even a plain
    /// lookup adds an entry.
    /// </summary>
    public SongRankCache GetSongRankCache(SongRankIdentifier id)
    {
        SongRankCache cache;
        if (!mSongRankCacheTable.TryGetValue(id.Key, out cache))
        {
            cache = new SongRankCache();
            mSongRankCacheTable[id.Key] = cache;
        }
        return cache;
    }

    public void ClearLocalSongRankInfos(SongRankIdentifier id)
    {
        GetSongRankCache(id).rankInfoList.Clear();
    }

    public void SetTotalCount(SongRankIdentifier id, int totalCount)
    {
        GetSongRankCache(id).totalCount = (uint)totalCount;
    }

    /// <summary>
    /// Merges by rank without clearing, so callers clear first to drop entries from an older page.
    /// A null list changes nothing.
    /// </summary>
    public void RefreshLocalSongRankInfos(GameModule module, SongRankIdentifier id, List<SongRankInfo> infos)
    {
        if (infos == null)
            return;
        SongRankCache cache = GetSongRankCache(id);
        foreach (SongRankInfo info in infos)
            cache.rankInfoList[info.Rank] = info;
    }

    public void SetNeedQuerry(SongRankIdentifier id, bool needQuerry)
    {
        GetSongRankCache(id).querryStatus.NeedQuerry = needQuerry;
    }

    public void ClearPage(SongRankIdentifier id)
    {
        GetSongRankCache(id).querryStatus.ClearPage();
    }

    public void SetPage(SongRankIdentifier id, int start, int end)
    {
        GetSongRankCache(id).querryStatus.SetPage(start, end);
    }
}



/// <summary>
/// Rank state is shared by every caller of the module. Each successful week or whole reply replaces
/// that board's cache as a whole, so only the last fetched page is held.
/// </summary>
public class RankModule : GameModule, IRank
{
    /// <summary>
    /// UI state kept across screen visits; GetNewRank also writes mCurrentScrollBarValue.
    /// </summary>
    protected int mCurrentRankState;
    protected int mCurrentRankSubState;
    protected int mCurrentRankSelectIndex;
    protected float mCurrentScrollBarValue;
    protected int mRankNameLen;

    /// <summary>
    /// The player's own entry, found in the last successful user-rank page of each board; null if
    /// the player was not in that page.
    /// </summary>
    protected RankInfo selfWeekRankInfo;
    protected RankInfo selfWholeRankInfo;

    /// <summary>
    /// Freshness of the week page. The dictionary below is cleared and refilled with each
    /// successful week reply.
    /// </summary>
    private NeedQuerryData mQuerryWeekStatus;
    private Dictionary<int, RankInfo> mLocalWeekRankInfoList;

    private NeedQuerryData mQuerryWholeStatus;
    private Dictionary<int, RankInfo> mLocalWholeRankInfoList;

    /// <summary>
    /// Last successful adventure stage reply, served again while mQuerryAdvRankStatus is fresh.
    /// </summary>
    private ReplyAdvStageRankResult mAdvStageRankResult;
    private NeedQuerryData mQuerryAdvRankStatus;

    /// <summary>
    /// Time left from the last successful week or whole reply, shared by both boards.
    /// </summary>
    protected BaseUtil.time_t timeleft;
    protected FriendChallengeInfo frdChaInfo;

    /// <summary>
    /// Total counts from the last successful reply of each board, returned on cache hits.
    /// </summary>
    protected uint weekTotalCount;
    protected uint wholeTotalCount;
    
    private SongRankCacheManager mSongRankCacheManager;     //歌曲榜单管理类

    public RankModule()
    {
        mQuerryWeekStatus = new NeedQuerryData();
        mLocalWeekRankInfoList = new Dictionary<int, RankInfo>();
        mQuerryWholeStatus = new NeedQuerryData();
        mLocalWholeRankInfoList = new Dictionary<int, RankInfo>();
        mQuerryAdvRankStatus = new NeedQuerryData();
        mSongRankCacheManager = new SongRankCacheManager();
        mRankNameLen = 7;   //榜单上的名字最多显示 7 个字
    }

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
        // Drops the cached challenge info, so GetPlayerChaInfo returns null until the next
        // successful user-rank reply.
        frdChaInfo = null;
    }

    public void SaveAcceptHeartStatusToLocal(bool isAcceptHeart)
    {
        // The flag goes to the player's own PlayerInfo record as well as to both cached self
        // entries, so every view of it agrees.
        SetAcceptHeart(isAcceptHeart);
        if (selfWeekRankInfo != null)
            selfWeekRankInfo.IsAcceptHeart = isAcceptHeart;
        if (selfWholeRankInfo != null)
            selfWholeRankInfo.IsAcceptHeart = isAcceptHeart;
    }

    public void SaveAcceptChalStatusToLocal(bool isAcceptChal)
    {
        // Only the week entry keeps the challenge flag.
        if (selfWeekRankInfo != null)
            selfWeekRankInfo.IsAcceptChallenge = isAcceptChal;
    }

    public void SaveNextSendHeartTimeToLocal(long playerId, BaseUtil.time_t next_time)
    {
        // Every cached entry of that player, in either board, gets the new time.
        foreach (RankInfo info in mLocalWeekRankInfoList.Values)
            if (info.PlayerID == playerId)
                info.NextSendHeartTime = next_time;
        foreach (RankInfo info in mLocalWholeRankInfoList.Values)
            if (info.PlayerID == playerId)
                info.NextSendHeartTime = next_time;
    }

    public void ResetNeedQuerryWeek()
    {
        mQuerryWeekStatus.NeedQuerry = true;
    }

    public void ResetNeedQuerryWhole()
    {
        mQuerryWholeStatus.NeedQuerry = true;
    }

    public void ResetNeedQuerryMusicRank(SongRankIdentifier id)
    {
        mSongRankCacheManager.SetNeedQuerry(id, true);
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
        if (infos == null)
            return;
        foreach (RankInfo info in infos)
            mLocalWeekRankInfoList[info.Ranking] = info;
    }

    void RefreshLocalWholeRankInfos(List<RankInfo> infos, int rankType)
    {
        if (infos == null)
            return;
        foreach (RankInfo info in infos)
            mLocalWholeRankInfoList[info.Ranking] = info;
    }

    //获取原始排行榜
    public void GetRankInfo(GameModeType mode, RankType type, int begin , int end, RankInfoLoaded callback, object param)
    {
        // Any type other than RankWhole is served from the week cache.
        bool week = type != RankType.RankWhole;
        NeedQuerryData status = week ? mQuerryWeekStatus : mQuerryWholeStatus;
        if (!status.Covers(begin, end))
        {
            RequestRankInfo(type, begin, end, mode, callback, param);
            return;
        }
        // 本地缓存已有这一页
        Dictionary<int, RankInfo> local = week ? mLocalWeekRankInfoList : mLocalWholeRankInfoList;
        List<RankInfo> ranks = new List<RankInfo>();
        // Ranks missing from the dictionary are skipped, so the list can be shorter than end -
        // begin + 1.
        for (int i = begin; i <= end; i++)
        {
            RankInfo info;
            if (local.TryGetValue(i, out info))
                ranks.Add(info);
        }
        // The total and the time left come from the last successful reply, not from this call.
        if (callback != null)
            callback((int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS, ranks, type, week ? weekTotalCount : wholeTotalCount, timeleft, param);
    }

    void RequestRankInfo(RankType type, int begin, int end, GameModeType mode, RankInfoLoaded callback, object param)
    {
        RequestGetRankInfo req = new RequestGetRankInfo();
        req.RankType = (int)type;
        req.BeginRank = begin;
        req.EndRank = end;
        req.GameModuleType = (int)mode;
        // State layout: [0] type, [1] begin, [2] end, [3] callback, [4] param.
        CallCenter.Instance.SendRequest(req, OnRankInfoGet, new object[] { type, begin, end, callback, param });
    }

    void OnRankInfoGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        RankType type = (RankType)args[0];
        RankInfoLoaded callback = (RankInfoLoaded)args[3];
        CEventMobileRankInfoResult reply = msg as CEventMobileRankInfoResult;
        // A transport failure gives -1 and a null list, with total 0 and no time left.
        if (res != CallCenter.ResultType.SUCCEED)
        {
            if (callback != null)
                callback(-1, null, type, 0, null, args[4]);
            return;
        }
        // On success the board's dictionary is cleared before refilling, so only the new page
        // remains. The page recorded is the requested begin and end, not the ranks actually
        // returned.
        if (reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            bool week = type != RankType.RankWhole;
            if (week)
            {
                ClearLocalWeekRankInfos();
                RefreshLocalWeekRankInfos(reply.RankInfos, reply.RankType);
                weekTotalCount = (uint)reply.TotalCount;
                mQuerryWeekStatus.SetPage((int)args[1], (int)args[2]);
            }
            else
            {
                ClearLocalWholeRankInfos();
                RefreshLocalWholeRankInfos(reply.RankInfos, reply.RankType);
                wholeTotalCount = (uint)reply.TotalCount;
                mQuerryWholeStatus.SetPage((int)args[1], (int)args[2]);
            }
            timeleft = reply.TimeLeft;
        }
        // The callback gets the reply's code and data even when the code is an error; a null list
        // becomes an empty one.
        if (callback != null)
            callback(reply.Ret, reply.RankInfos ?? new List<RankInfo>(), type, (uint)reply.TotalCount, reply.TimeLeft, args[4]);
    }
    #endregion
    
    #region 查询歌曲排行榜
    //获取歌曲排行榜
    public void GetSongRank(GameModeType mode, SongRank type, SongRankSubType sub_type, int stageIndex, int difficulty, SongRankLoaded callback)
    {
        // The stage index serves as the song id in the cache key.
        SongRankIdentifier id = new SongRankIdentifier((int)type, stageIndex, difficulty, (int)mode, (int)sub_type);
        SongRankCache cache = mSongRankCacheManager.GetSongRankCache(id);
        if (cache.querryStatus.NeedQuerry)
        {
            RequestMusicRank(mode, type, sub_type, stageIndex, difficulty, callback);
            return;
        }
        // 缓存未过期: 直接用本地的榜单
        List<SongRankInfo> infos = new List<SongRankInfo>(cache.rankInfoList.Values);
        // Cached entries come from a dictionary, so they are sorted by ascending rank before the
        // callback.
        infos.Sort((a, b) => a.Rank.CompareTo(b.Rank));
        if (callback != null)
            callback((int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS, infos, type, sub_type, stageIndex, difficulty);
    }

    void RequestMusicRank(GameModeType mode, SongRank type, SongRankSubType sub_type, int stageIndex, int difficulty, SongRankLoaded callback)
    {
        RequestGetMusicRank req = new RequestGetMusicRank();
        req.RankType = (int)type;
        req.stageIndex = stageIndex;
        req.difficulty = difficulty;
        req.gameMode = (int)mode;
        req.is_week_rank = (int)sub_type;
        // Built from the same fields as in GetSongRank, so the reply lands in the cache that was
        // checked.
        SongRankIdentifier id = new SongRankIdentifier((int)type, stageIndex, difficulty, (int)mode, (int)sub_type);
        CallCenter.Instance.SendRequest(req, OnMusicRankGet, new object[] { id, type, sub_type, stageIndex, difficulty, callback });
    }

    void OnMusicRankGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        SongRankIdentifier id = (SongRankIdentifier)args[0];
        SongRankLoaded callback = (SongRankLoaded)args[5];
        ReplyMusicRankResult reply = msg as ReplyMusicRankResult;
        // A transport failure becomes -1; otherwise the server code is used.
        int ret = res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet;
        List<SongRankInfo> infos = reply != null && reply.RankInfos != null ? reply.RankInfos : new List<SongRankInfo>();
        // On success the cache is cleared and refilled, its total set to the number of entries,
        // and ranks 1 to that number are recorded as the page. For example, 30 entries give page
        // 1-30.
        if (ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mSongRankCacheManager.ClearLocalSongRankInfos(id);
            mSongRankCacheManager.RefreshLocalSongRankInfos(this, id, infos);
            mSongRankCacheManager.SetTotalCount(id, infos.Count);
            mSongRankCacheManager.GetSongRankCache(id).selfRank = reply.self_rank;
            mSongRankCacheManager.SetPage(id, 1, infos.Count);
        }
        if (callback != null)
            callback(ret, infos, (SongRank)args[1], (SongRankSubType)args[2], (int)args[3], (int)args[4]);
    }
    #endregion
    
    #region 查询剧情副本榜单
    public void GetAdvStageRank(GameModeType mode, AdvStageRankLoaded callback)
    {
        // A cached result is served while it is fresh. The callback then gets a new empty
        // OperationResultData_ForUI and the cached code.
        if (mAdvStageRankResult != null && !mQuerryAdvRankStatus.NeedQuerry)
        {
            if (callback != null)
                callback(new OperationResultData_ForUI(), mAdvStageRankResult.nRet);
            return;
        }
        RequestGetAdvStageRank req = new RequestGetAdvStageRank();
        req.GameModuleType = (int)mode;
        CallCenter.Instance.SendRequest(req, OnAdvStageRankGet, callback);
    }

    void OnAdvStageRankGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        AdvStageRankLoaded callback = (AdvStageRankLoaded)param;
        ReplyAdvStageRankResult reply = msg as ReplyAdvStageRankResult;
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mAdvStageRankResult = reply;
            // Only a success stores the reply and marks ranks 1 to its entry count fresh.
            mQuerryAdvRankStatus.SetPage(1, reply.RankInfos != null ? reply.RankInfos.Count : 0);
        }
        // The callback's first argument is a new empty object on every path; the code is -1 on
        // transport failure.
        if (callback != null)
            callback(new OperationResultData_ForUI(), res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet);
    }

    public ReplyAdvStageRankResult GetCurAdvStageRankResult()
    {
        return mAdvStageRankResult;
    }

    public void ResetAdvStageRankStatus()
    {
        mQuerryAdvRankStatus.NeedQuerry = true;
    }
    //屏蔽的玩家需要在仅有本地发生改变，为避免屏蔽的玩家重新回到榜单上，本地需要锁定完整数据
    public void RefreshLocalAdvRankData()
    {
        // Re-stamps the fresh time on the current result without fetching. This gives local edits
        // another five minutes before a request can replace them, and it clears the forced flag.
        if (mAdvStageRankResult != null)
            mQuerryAdvRankStatus.SetPage(1, mAdvStageRankResult.RankInfos != null ? mAdvStageRankResult.RankInfos.Count : 0);
    }
    #endregion

    public void GetUserRank(GameModeType mode, RankType type, int countPerPage, UserRankLoaded callback)
    {
        // Only the whole board may be served from cache; week requests always go to the server.
        if (type == RankType.RankWhole)
            CheckWholeUserRank(type, countPerPage, mode, callback);
        else
            RequestUserRank(type, countPerPage, mode, callback);
    }

    // 检查是否要发送查询赛季榜单的请求
    void CheckWholeUserRank(RankType type, int countPerPage, GameModeType mode, UserRankLoaded callback)
    {
        // The cached whole board is used only after an own entry was found and while it is fresh.
        if (selfWholeRankInfo == null || mQuerryWholeStatus.NeedQuerry)
        {
            RequestUserRank(type, countPerPage, mode, callback);
            return;
        }
        // 赛季榜单未过期: 用本地缓存
        UserRankData data = new UserRankData();
        data.type = type;
        // Ranks come from dictionary values, so their order is not guaranteed; the challenge info
        // is the last successful reply's.
        data.ranks = new List<RankInfo>(mLocalWholeRankInfoList.Values);
        data.userRank = selfWholeRankInfo.Ranking;
        data.totalCount = wholeTotalCount;
        data.timeLeft = timeleft;
        data.chaInfo = frdChaInfo;
        if (callback != null)
            callback((int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS, data);
    }

    void RequestUserRank(RankType type, int countPerPage, GameModeType mode, UserRankLoaded callback)
    {
        RequestGetPlayerRank req = new RequestGetPlayerRank();
        req.RankType = (int)type;
        req.CountPerPage = countPerPage;
        req.gameMode = (int)mode;
        // State layout: [0] type, [1] callback.
        CallCenter.Instance.SendRequest(req, OnUserRankGet, new object[] { type, callback });
    }

    void OnUserRankGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        UserRankLoaded callback = (UserRankLoaded)args[1];
        CEventMobilePlayerRankResult reply = msg as CEventMobilePlayerRankResult;
        if (res != CallCenter.ResultType.SUCCEED)
        {
            if (callback != null)
                callback(-1, null);
            return;
        }
        // The data is built before the code is checked, so an error reply still passes its fields
        // to the callback.
        UserRankData data = new UserRankData();
        data.type = (RankType)args[0];
        data.ranks = reply.RankInfos ?? new List<RankInfo>();
        data.userRank = reply.UserRank;
        data.totalCount = (uint)reply.TotalCount;
        data.timeLeft = reply.TimeLeft;
        data.chaInfo = reply.result;
        if (reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // The own entry is the one whose Ranking equals UserRank; if none is in this page it
            // is null.
            RankInfo self = data.ranks.Find(r => r.Ranking == reply.UserRank);
            bool whole = data.type == RankType.RankWhole;
            if (whole)
            {
                ClearLocalWholeRankInfos();
                RefreshLocalWholeRankInfos(data.ranks, reply.RankType);
                wholeTotalCount = data.totalCount;
                selfWholeRankInfo = self;
                // The page is recorded as 1 to the number of entries, whatever ranks they hold.
                mQuerryWholeStatus.SetPage(1, data.ranks.Count);
            }
            else
            {
                ClearLocalWeekRankInfos();
                RefreshLocalWeekRankInfos(data.ranks, reply.RankType);
                weekTotalCount = data.totalCount;
                selfWeekRankInfo = self;
                mQuerryWeekStatus.SetPage(1, data.ranks.Count);
            }
            timeleft = reply.TimeLeft;
            frdChaInfo = reply.result;
        }
        if (callback != null)
            callback(reply.Ret, data);
    }

    #region 是否需要显示上周榜单

    public void QueryNeedShowLastWeekRank(QueryShowLastWeekRankLoaded callback)
    {
        CallCenter.Instance.SendRequest(new RequestQueryNeedShowLastWeekRank(), OnQueryInfoGet, callback);
    }

    void OnQueryInfoGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        QueryShowLastWeekRankLoaded callback = (QueryShowLastWeekRankLoaded)param;
        ReplyQueryNeedShowLastWeekRankResult reply = msg as ReplyQueryNeedShowLastWeekRankResult;
        if (callback != null)
            callback(res, reply != null ? (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS : -1, reply != null && reply.IsNeedShowXuanDong, reply != null && reply.IsNeedShowWuDong);
    }

    public bool IsAcceptHeart()
    {
        // Reads the flag from the player's own PlayerInfo, found by the current account id; false
        // when there is none.
        PlayerInfo self = ModelManager.Instance.Get_playerInfo_byID(AccountManager.Instance.AccountId);
        return self != null && self.IsAcceptHeart;
    }

    public void SetAcceptHeart(bool val)
    {
        if (ModelManager.Instance.Get_playerInfo_byID(AccountManager.Instance.AccountId) != null)
            ModelManager.Instance.Get_playerInfo_byID(AccountManager.Instance.AccountId).IsAcceptHeart = val;
    }

    public int getSelfLevel()
    {
        return DataManager.Instance.CharInfo != null ? DataManager.Instance.CharInfo.level : 0;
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
        // Only the week entry changes; nothing is fetched.
        if (selfWeekRankInfo != null)
            selfWeekRankInfo.Ranking = rank;
    }
    #endregion

    public void GetNewRank(RankType rank_type, bool is_friend_rank, int request_avatar_index, float scroll_bar_value, OnNewRankGet callback)
    {
        RequestGetNewRankInfo req = new RequestGetNewRankInfo();
        req.rank_type = (int)rank_type;
        req.avatar_to_get = request_avatar_index;
        req.is_friend_rank = is_friend_rank;
        // The scroll value is stored before the request is sent, so it holds even when the request
        // fails. It also travels at index 0 to be echoed back.
        mCurrentScrollBarValue = scroll_bar_value;
        CallCenter.Instance.SendRequest(req, OnRankGet, new object[] { scroll_bar_value, callback });
    }
    
    void OnRankGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnNewRankGet callback = (OnNewRankGet)args[1];
        ReplyGetNewRankInfo reply = msg as ReplyGetNewRankInfo;
        // Without a callback nothing is done with the reply.
        if (callback == null)
            return;
        if (res != CallCenter.ResultType.SUCCEED)
        {
            callback(-1, (float)args[0], 0, null, null);
            return;
        }
        // Only the first female lover avatar is passed on; an empty or missing list gives null.
        AvatarInfo woman = reply.lover_female_avt != null && reply.lover_female_avt.Count > 0 ? reply.lover_female_avt[0] : null;
        callback(reply.nRet, (float)args[0], reply.avatar_index, reply.avatar, reply.rank_datas ?? new List<UnifiedRankData>(), woman);
    }

    #region 查询其他人头像信息
    public void GetSpecifiedPlayerAvatarInfo(UnifiedRankData unified_rank_data, int sex, SimpleAvatarInfo simple_info, OnPlayerAvatarInfoGet callback)
    {
        RequestGetSpecifiedPlayerAvatar req = new RequestGetSpecifiedPlayerAvatar();
        req.simple_avatar = simple_info;
        req.sex = sex;
        // The rank entry rides along in the state and is handed back with the avatar.
        CallCenter.Instance.SendRequest(req, OnAvatarInfoGet, new object[] { unified_rank_data, callback });
    }

    public void OnAvatarInfoGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnPlayerAvatarInfoGet callback = (OnPlayerAvatarInfoGet)args[1];
        ReplyGetSpecifiedPlayerAvatar reply = msg as ReplyGetSpecifiedPlayerAvatar;
        if (callback != null)
            callback(res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet, reply != null ? reply.avatar : null, (UnifiedRankData)args[0]);
    }
    #endregion
    
    #region 查询情侣头像信息
    public void GetSpecifiedLoverAvatarInfo(UnifiedRankData unified_rank_data, SimpleAvatarInfo male_avt, SimpleAvatarInfo female_avt, OnLoverAvatarInfoGet callback)
    {
        RequestGetSpecifiedLoverAvatar req = new RequestGetSpecifiedLoverAvatar();
        req.male_avt = male_avt;
        req.female_avt = female_avt;
        CallCenter.Instance.SendRequest(req, OnLoverAvatarInfoGet, new object[] { unified_rank_data, callback });
    }

    public void OnLoverAvatarInfoGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnLoverAvatarInfoGet callback = (OnLoverAvatarInfoGet)args[1];
        ReplyGetSpecifiedLoverAvatar reply = msg as ReplyGetSpecifiedLoverAvatar;
        if (callback != null)
            callback(res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet, reply != null ? reply.male_avatar_info : null, reply != null ? reply.female_avatar_info : null, (UnifiedRankData)args[0]);
    }
    #endregion
}
