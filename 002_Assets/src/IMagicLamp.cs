using UnityEngine;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 神灯跑马灯广播回调接口
/// </summary>
public delegate void GetMagicLampInfoListCallback(CallCenter.ResultType resultType, int errorCode, List<TheMagicLampInfo> lampInfoList, object param);

/// <summary>
/// 得到稀有物品时的神灯广播回调
/// </summary>
public delegate void GetRareItemCallback_MagicLamp(List<TheMagicLampInfo> info);

/// <summary>
/// 神灯接口
/// </summary>
public interface IMagicLamp
{
    /// <summary>
    /// 请求神灯跑马灯广播列表信息
    /// </summary>
    void RequestMagicLampInfoList(GetMagicLampInfoListCallback callback, object param);
}
