using System;

/// <summary>
/// 获取连续登陆 和 补签奖励 信息
/// </summary>
public delegate void GetContinuousLoginBonusInfoCallback(CallCenter.ResultType resultType, int errorCode, ContinuousLoginBonusInfo bprivilegeInfo, ContinumousLoginBonusReSignInfo resignInfo);


/// <summary>
/// GetContinuousLoginBonusInfo takes noCacheData to skip the local cache. ClearCacheData empties
/// that same cache.
/// </summary>
public interface ILoginBonus
{
    /// <summary>
    /// 获取连续登陆 和 补签奖励 信息
    /// </summary>
    void GetContinuousLoginBonusInfo(GetContinuousLoginBonusInfoCallback callback, object param, bool noCacheData);

    /// <summary>
    /// 领取连续登陆 和 补签奖励
    /// </summary>
    void ReceiveLoginBonus(ReceiveLoginBonusCallback callback, object param);

    /// <summary>
    /// 清空本地缓存
    /// </summary>
    void ClearCacheData();

    /// <summary>
    /// 获取最后一次登陆的时间，用于统计5星会员当天是否领取了会员奖励
    /// </summary>
    /// <returns></returns>
    DateTime GetLastGetBonusInfoTime();
}

public class ContinuousLoginBonusInfo
{
}

public class ContinumousLoginBonusReSignInfo
{
}
