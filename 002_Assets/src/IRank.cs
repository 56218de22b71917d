/*
 * Defines the ranking contract. It covers leaderboards by mode and RankType, song ranks by type,
 * subtype, stage and difficulty, the player's own rank, adventure stage ranks and the unified
 * GetNewRank request, all answered through callbacks. Settable properties keep the current rank
 * tab, subtab, selection and scroll value. Heart and challenge acceptance and the next heart time
 * are saved locally.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Carries the same type, subtype, stage index and difficulty fields that GetSongRank takes,
/// alongside the rank list.
/// </summary>
public delegate void SongRankLoaded(int nRet, List<SongRankInfo> songRankInfos, SongRank type, SongRankSubType subType, int stageIndex, int diffcult);

public delegate void FriendChallengeInfoSended(CallCenter.ResultType resultType, int errorCode, List<FriendChallengeInfo> info);

public delegate void UserRankLoaded(int nRet, UserRankData ranks);

public delegate void AdvStageRankLoaded(OperationResultData_ForUI resultData, int nRet);





public interface IRank
{
    int CurrentRankState { get; set; }
    int CurrentRankSubState { get; set; }
    int CurrentRankSelectIndex { get; set; }
    float CurrentScrollBarValue { get; set; }
    int RankNameLen { get; }

    void ResetNeedQuerryWeek();
    void ResetNeedQuerryWhole();
    void ResetNeedQuerryMusicRank(SongRankIdentifier id);

    int getSelfLevel();
    
    /// <summary>
    /// 保存接受心的状态到本地
    /// </summary>
    void SaveAcceptHeartStatusToLocal(bool isAccept);
    void SaveAcceptChalStatusToLocal(bool isAccept);

    /// <summary>
    /// 保存下次赠送心的时间到本地
    /// </summary>
    /// <param name="playerId"></param>
    void SaveNextSendHeartTimeToLocal(long playerId, BaseUtil.time_t next_time);

    void GetRankInfo(GameModeType mode, RankType type, int begin, int end, RankInfoLoaded callback, object param);
    void GetSongRank(GameModeType mode, SongRank type, SongRankSubType sub_type, int stageIndex, int diffcult, SongRankLoaded callback);
    /// <summary>
    /// countPerPage sets the page size of the query, and the answer arrives as one UserRankData.
    /// </summary>
    void GetUserRank(GameModeType mode, RankType type, int countPerPage, UserRankLoaded callback);

    //获取冒险榜上关卡的信息
    void GetAdvStageRank(GameModeType mode, AdvStageRankLoaded callback);
    /// <summary>
    /// AdvStageRankLoaded carries only a result and nRet, so callers read the stage rank data here.
    /// ResetAdvStageRankStatus is its matching reset.
    /// </summary>
    ReplyAdvStageRankResult GetCurAdvStageRankResult();
    void ResetAdvStageRankStatus();

    //查询是否显示上届排名
    void QueryNeedShowLastWeekRank(QueryShowLastWeekRankLoaded callBack);

    bool IsAcceptHeart();
    void SetAcceptHeart(bool val);

    //获得自己的某项排名的信息
    RankInfo GetSelfRank();
    FriendChallengeInfo GetPlayerChaInfo();
    //设置自己的周一下线后排名信息
    void SetSelfNewWeekRank(int rank);
    
    /// <summary>
    /// 新的排行接口，包含主界面显示的七个排行
    /// </summary>
    /// <param name="rank_type"> 1=生存挑战榜（关卡分）；2=财富玩家榜（头像）；3=魅力玩家榜（魅力值）；4=Pick！男榜（头像）；5=Pick！女榜（头像）；6=鹊桥情侣榜（恋人头像）；7= 歌曲总成绩排行榜</param>
    /// <param name="is_friend_rank">指明获取排行榜的类型：好友榜或世界榜</param>
    /// <param name="request_avatar_index">指明了从什么位置开始获取头像信息</param>
    /// <param name="callback"></param>
    void GetNewRank(RankType rank_type, bool is_friend_rank, int request_avatar_index, float scroll_bar_value, OnNewRankGet callback);
    /// <summary>
    /// Both avatar lookups take a UnifiedRankData entry. The player variant adds a sex code and one
    /// avatar; the lover variant takes separate male and female avatars.
    /// </summary>
    void GetSpecifiedPlayerAvatarInfo(UnifiedRankData unified_rank_data, int sex, SimpleAvatarInfo simple_info, OnPlayerAvatarInfoGet callback);
    void GetSpecifiedLoverAvatarInfo(UnifiedRankData unified_rank_data, SimpleAvatarInfo male_avt, SimpleAvatarInfo female_avt, OnLoverAvatarInfoGet callback);
}

public enum SongRankSubType
{
}

/// <summary>
/// Holds the answer to GetUserRank: the ranks of one RankType, the user's own rank, the total
/// count, the remaining time and challenge info.
/// </summary>
public class UserRankData
{
    public RankType type;
    public List<RankInfo> ranks;
    public int userRank;
    public uint totalCount;
    public BaseUtil.time_t timeLeft;
    public FriendChallengeInfo chaInfo;
}
