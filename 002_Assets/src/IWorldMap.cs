/*
 * Defines the world map contract. GetWorldMapInfo loads station dynamic infos and an animation id,
 * taking a noCacheData flag. Single stations are read by id, and set with a finished level count
 * and a rank. Animations are set and read locally and reported as played through a callback.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
///获取关卡动态信息的回调
/// </summary>
public delegate void GetWorldMapInfoCallback(CallCenter.ResultType result, int ret, List<WorldMapStationDynamicInfo> stationDynamicInfos, int animationId, object param);


public interface IWorldMap
{
    /// <summary>
    /// 获取世界地图内容
    /// </summary>
    void GetWorldMapInfo(GetWorldMapInfoCallback callback, object param, bool noCacheData);

    WorldMapStationDynamicInfo GetStationDynamicInfo(int stationID);
    /// <summary>
    /// 设置将要播放的动画
    /// </summary>
    void SetAnimationToPlay(int animationID);
    int GetAnimationID();
    /// <summary>
    /// 通知关卡动画已经播放完毕
    /// </summary>
    /// <param name="animationID"></param>
    void NotifyWorldMapAnimationPlayed(int animationID, NotifyWorldMapAnimationPlayedCallback callback, object param);
    /// <summary>
    /// 设置关卡动态信息
    /// </summary>
    void SetStationDynamicInfo(int stationID, int finishedLevelCount, int stationRank);
    void ClearCachedData();
}
