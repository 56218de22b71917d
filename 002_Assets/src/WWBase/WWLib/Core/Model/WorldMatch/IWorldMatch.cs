/*
 * Declares the contract for world-match data: cached versus list and result messages, lookups and
 * removals by versus id, and server requests that report back through delegate callbacks with an
 * optional param. It also holds the cached type and round information, the current difficulty and
 * round selection, and a refresh that forces the type information to reload.
 */
using System.Collections.Generic;

public interface IWorldMatch
{
    VersusListUIResult MyVersusListInfosMsg { get; set; }//world versus list

    VersusResultList MyVersusResultsMsg { get; }//world match final results

    long GetVersusResultById(long versusId);//can get final result
    void RemoveListItemById(long versusId);
    void RemoveResultItemById(long versusId);

    void GetVersusList(OnRecvVersusListInfosCallback callback, object param);//os world match list
    void GetVersusResultFromServer(long versusId, OnReceiveVersusResultFromServer callback, object param);

    #region 世界大赛主页
    /// <summary>
    /// 请求世界大赛主页信息
    /// </summary>
    void RequstWorldMatchTypeInfo(OnRequestWorldMatchTypeInfoCallBack cb);

    /// <summary>
    /// 世界大赛主页信息
    /// </summary>
    ReplyWorldMatchTypeResultMsg GetWorldMatchTypeInfo();

    /// <summary>
    /// 强制刷新世界大赛Type信息，大概是在挑战比赛成功的时候，需要强制刷新信息
    /// </summary>
    void ForceRefreshWorldTypeInfo();
    int curDiffType { get; set; }
    int curRoundId { get; set; }
    bool checkOldSpecialMatch { get; set; }


    #endregion

    #region 世界大赛关卡主页
    /// <summary>
    /// 请求世界大赛难度赛段关卡独立信息
    /// </summary>
    void RequestWorldRoundInfoList(OnRequestWorldMatchRoundInfosCallBack cb);

    List<WorldMatchInfoData> GetWorldRoundInfoByType(WorldMatchDiffType type);
    WorldMatchInfoData GetWorldMatchInfoDataByRoundId(int id);
    #endregion
    int reallyVslistCount { get; }
}

/// <summary>
/// Values start at 1, so default(WorldMatchDiffType), which is 0, names no difficulty.
/// </summary>
public enum WorldMatchDiffType
{
    Newbie = 1,
    Superior = 2,
    Master = 3,
}
