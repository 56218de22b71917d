/*
 * Part of CallCenter holding screen-switch requests that belong to no module. Most send a single
 * message through SendRequest and turn the reply into the callback shape the screen expects. In
 * SendAndNotify and GetMyWeeklyChallenge, a failure goes to SwitchStateHelper.ReportNetResult and
 * the caller's callback is not called. Other entries answer synchronously with no server round
 * trip, reading MidasPay, local adventure data, or simply echoing arguments. A few results are
 * stored in DataManager or CommonUIInfo for later screens instead of being handed to the callback.
 */
using System;
using System.Collections.Generic;

// 界面切换前的请求 (SwitchStateHelper 和 UISwitchCmd_* 调用的, 不属于某个模块的 CallCenter 入口)
public partial class CallCenter
{
    // 消息箱里的未读数
    public int UnreadMessageBoxCount;

    private int mSelectionAdventure;
    /// <summary>
    /// Keyed by adventure id; each call overwrites the previous flag for that id.
    /// </summary>
    private readonly Dictionary<int, bool> mAdventurePackListShown = new Dictionary<int, bool>();

    // 米大师: 查询支付状态, 写入 DataManager.PA_payment_status
    public void PAGetPaymentStatus()
    {
        PAGetPaymentStatus(null);
    }

    public void PAGetPaymentStatus(ResultMethod callback)
    {
        // Synchronous: the status is read from MidasPay and the callback runs before this returns.
        DataManager.Instance.PA_payment_status = MidasPay.GetPaymentStatus();
        if (callback != null)
            callback();
    }

    // 米大师: 已支付到账的道具
    public void PAGetGetItem(GetSellPropListCallBack callback, object param)
    {
        // One item per product id, with only Num set; for example three product ids give three
        // items, each with Num 1.
        List<SellPropInfo> items = new List<SellPropInfo>();
        foreach (string productId in MidasPay.GetPaymentStatus())
        {
            SellPropInfo item = new SellPropInfo();
            item.Num = 1;
            items.Add(item);
        }
        if (callback != null)
            callback(ResultType.SUCCEED, 0, items, param);
    }

    // 网络延迟探测: 回声请求, 不等回复
    public void GetPingRequest()
    {
        RequestTestEcho msg = new RequestTestEcho();
        msg.message = "ping";
        // Sent without a callback, so it is dropped when disconnected and no reply is tracked.
        SendRequest(msg, null, null);
    }

    public void CheckOnline(Action<ResultType, int, object> callback, object param)
    {
        RequestTestEcho msg = new RequestTestEcho();
        msg.message = "online";
        // The transport result passes through, the error code is always 0, and the reply body is
        // ignored.
        SendRequest(msg, delegate(ResultType result, ReplyMessage reply, object p)
        {
            if (callback != null)
                callback(result, 0, p);
        }, param);
    }

    public void GetAstrolgyFragmentList(object param, ResultMethod callback)
    {
        SendAndNotify(new RequestGetAstrologyFragmentList(), callback, param);
    }

    // 世界大赛模块保存回复, 界面进入时读取
    public void GetWorldMatchInfo(object param, ResultMethod callback)
    {
        // Relies on a registered module implementing IWorldMatch, because a null from GetModule
        // would throw here.
        GetModule<IWorldMatch>().RequstWorldMatchTypeInfo(delegate()
        {
            if (callback != null)
                callback();
        });
    }

    // 回复留在 CommonUIInfo.weekChalLevelList, 开局时按所选的关取
    public void GetMyWeeklyChallenge(ResultMethod callback, object param)
    {
        SendRequest(new RequestWeeklyChallengeLevelList(), delegate(ResultType result, ReplyMessage reply, object p)
        {
            // Overwritten on every result, so a timeout or failure leaves it null. In that case
            // ReportNetResult gets the result and the caller's callback is skipped.
            CommonUIInfo.Instance.weekChalLevelList = reply as ReplyWeeklyChallengeLevelList;
            if (result != ResultType.SUCCEED)
                SwitchStateHelper.ReportNetResult(result, 0);
            else if (callback != null)
                callback();
        }, param);
    }

    public void GetAllLevelList(ResultMethod callback, object param)
    {
        // Sends the same request as GetMyWeeklyChallenge but keeps no reply.
        SendAndNotify(new RequestWeeklyChallengeLevelList(), callback, param);
    }

    // 回复到达后调用无参的回调; 超时或失败报告给切换的回调
    private void SendAndNotify(RequestMessage msg, ResultMethod callback, object param)
    {
        SendRequest(msg, delegate(ResultType result, ReplyMessage reply, object p)
        {
            // The reply body is discarded; the caller only learns of success through the callback.
            if (result != ResultType.SUCCEED)
                SwitchStateHelper.ReportNetResult(result, 0);
            else if (callback != null)
                callback();
        }, param);
    }

    public void QueryChangeMusicLastTime(OnQureyChangeMusicLastTimeCallback callback)
    {
        SendRequest(new RequestWeeklyChalMusicListLastTime(), delegate(ResultType result, ReplyMessage reply, object p)
        {
            if (callback != null)
                callback(reply as ReplyWeeklyChalMusicListLastTime);
        }, null);
    }

    // 世界赛对战列表
    public void GetVersusInfoList(Action<ResultType, int, VersusListUIResult, object> callback, object param)
    {
        SendRequest(new RequestGetVersusListMsg(), delegate(ResultType result, ReplyMessage reply, object p)
        {
            ReplyVersusListResultMsg msg = reply as ReplyVersusListResultMsg;
            VersusListUIResult ui = null;
            // A missing reply gives null ui and code 0. A reply with null VersusListInfos gives an
            // empty item list rather than null.
            if (msg != null)
            {
                ui = new VersusListUIResult();
                ui.mVersusListItems = new List<VersusListItemUIInf>();
                if (msg.VersusListInfos != null)
                {
                    foreach (VersusListItemMsgInfo info in msg.VersusListInfos)
                        ui.mVersusListItems.Add(new VersusListItemUIInf(info));
                }
            }
            if (callback != null)
                callback(result, msg != null ? msg.Ret : 0, ui, p);
        }, param);
    }

    // 世界地图: 各关卡的动态信息
    public void GetWorldMapStationDynamicInfo(GetWorldMapInfoCallback callback, object param)
    {
        RequestWorldMapInfo(callback, param);
    }

    public void GetSwitchWorldMapData(GetWorldMapInfoCallback callback, object param)
    {
        RequestWorldMapInfo(callback, param);
    }

    public void GetSelectedAdventureInfo(GetWorldMapInfoCallback callback, object param)
    {
        RequestWorldMapInfo(callback, param);
    }

    /// <summary>
    /// Shared by all three world map entry points, which send the identical request. A missing
    /// reply gives code 0, null stations and animation 0.
    /// </summary>
    private void RequestWorldMapInfo(GetWorldMapInfoCallback callback, object param)
    {
        SendRequest(new RequestGetWorldMapInfo(), delegate(ResultType result, ReplyMessage reply, object p)
        {
            ReplyGetWorldMapInfo msg = reply as ReplyGetWorldMapInfo;
            if (callback != null)
                callback(result, msg != null ? msg.Ret : 0, msg != null ? msg.Stations : null, msg != null ? msg.AnimationId : 0, p);
        }, param);
    }

    // 已通过的副本列表
    public void GetPassedAdventureInfoList(Action<ResultType, int> callback, object param)
    {
        SendRequest(new RequestGetAdvInfo(), delegate(ResultType result, ReplyMessage reply, object p)
        {
            ReplyAdvInfoResult msg = reply as ReplyAdvInfoResult;
            // DataManager changes only on MOBILE_SUCCESS. The callback still gets the transport
            // result and the reply code, or 0 when there is no reply.
            if (msg != null && msg.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                DataManager.Instance.AdventureInfo = msg.main_data;
                DataManager.Instance.IsLocalAdventureListLoaded = true;
            }
            if (callback != null)
                callback(result, msg != null ? msg.Ret : 0);
        }, param);
    }

    // 关卡信息由本地的副本数据生成
    public void GetStageInfo(int stage_id, OnStageLoaded callback, BtnClickCallBack failed)
    {
        // Synchronous and local: BuildInStageInfo fills prepactStageInfo. A null stage then calls
        // failed with the stage id.
        AdventureDataManager.Instance.BuildInStageInfo(stage_id);
        StageInfo stage = AdventureDataManager.Instance.prepactStageInfo;
        if (stage != null)
        {
            if (callback != null)
                callback(stage);
        }
        else if (failed != null)
        {
            failed(stage_id);
        }
    }

    public int GetSelectionAdventure()
    {
        return mSelectionAdventure;
    }

    // 记录某副本的礼包列表是否已显示
    public void AdventurePackList(int adventure_id, bool show)
    {
        // Repeated calls for one id keep only the latest flag.
        mAdventurePackListShown[adventure_id] = show;
    }

    // 与某人的聊天记录
    public void MPGetChatContent(long accid, long peer_accid, bool only_new, int begin, Action<ResultType, int, List<ChatContentInfo>, AvatarInfo, int, object> callback)
    {
        RequestGetPlayerChat msg = new RequestGetPlayerChat();
        msg.PlayerId = peer_accid;
        // peer_accid goes into the request and is also passed as param, so the callback's last
        // argument is the peer id.
        SendRequest(msg, delegate(ResultType result, ReplyMessage reply, object p)
        {
            ReplyGetPlayerChatResult chat = reply as ReplyGetPlayerChatResult;
            if (callback != null)
                callback(result, chat != null ? chat.nRet : 0, chat != null ? chat.contentList : null, chat != null ? chat.avata : null, chat != null ? chat.clothRank : 0, p);
        }, peer_accid);
    }

    // 听歌片段与婚礼场景没有对应的服务器消息: 直接就绪
    public void GetListenSectionData(Action<ResultType, int, ListenSectionData, object> callback)
    {
        // No server message is sent; the callback succeeds synchronously with a new empty
        // ListenSectionData.
        if (callback != null)
            callback(ResultType.SUCCEED, 0, new ListenSectionData(), null);
    }

    public void GetWifeScene(int scene_id, Action<ResultType, int, object> callback)
    {
        // scene_id is handed back as the callback's param.
        if (callback != null)
            callback(ResultType.SUCCEED, 0, scene_id);
    }
}
