using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 获取喇叭的个数
/// </summary>
public delegate void GetHornNumCallback(int nRet, int horn_num);


/// <summary>
/// 处理大喇叭
/// </summary>
public delegate void HandleBigHornMessageCallback(List<ServerPushTrumpetBroadcast> msg_list);

/// <summary>
/// 获得系统公告
/// </summary>
public delegate void GetSystemNoticeCallback(int nRet, List<TheMagicLampInfo> lampInfoList);

/// <summary>
/// 获取锁屏喇叭列表
/// </summary>
public delegate void GetLockScreenTrumpetListCallback(int nRet, List<ServerPushTrumpetBroadcast> trumpet_list);

/// <summary>
/// Mixes server requests with UI state that persists between uses: the last scroll value, whether
/// the message handler was registered, and whether a horn was sent. HandleBigHornMessage is
/// assigned from outside and receives newly pushed horn messages. Because IsRegistedMessage records
/// registration, check it before calling RegisterMessageHandler again.
/// </summary>
public interface IBigHorn
{
    // 喇叭的个数
    int HornNum { get; set; }

    // 每次打开喇叭窗口时 记录上一次滚动值
    float HornSubWindowScrollValue { set; get; }

    // 用于标记是否注册过大喇叭
    bool IsRegistedMessage { set; get; }

    // 用于判断是否发过喇叭 
    bool IsClickedBigHornButton { set; get; }

    // 推送来新喇叭时调用 (喇叭窗口)
    HandleBigHornMessageCallback HandleBigHornMessage { set; get; }

    /// <summary>
    /// 获取Message列表
    /// </summary>
    /// <returns></returns>
    List<ServerPushTrumpetBroadcast> GetBigHornMsgList();

    /// <summary>
    /// 获取喇叭个数
    /// </summary>
    void GetHornNum(GetHornNumCallback callback);

    /// <summary>
    /// 发送公告
    /// </summary>
    /// <param name="text"></param>
    /// <param name="callback"></param>
    void SendHornMessage(string text, SendHornMessageCallback callback);

    /// <summary>
    /// 获取服务器公告
    /// </summary>
    void GetSystemNotice(GetSystemNoticeCallback callback);

    /// <summary>
    /// 获取跑马灯的内容
    /// </summary>
    /// <param name="callback"></param>
    void GetLockScreenTrumpetList(GetLockScreenTrumpetListCallback callback);

    /// <summary>
    /// 注册公告的监听函数
    /// </summary>
    void RegisterMessageHandler();
}
