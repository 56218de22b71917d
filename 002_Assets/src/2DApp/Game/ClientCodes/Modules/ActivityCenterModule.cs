/*
 * Client-side modules that wrap server requests for activities and adventure play, plus the entry
 * objects that carry one game start from request to level loading. Each public call builds a
 * request message and sends it through CallCenter.Instance.SendRequest with a private reply
 * handler, packing the caller's callback and extra data into the param object. Handlers treat a
 * call as successful only when the transport result is SUCCEED and the reply code is
 * MOBILE_SUCCESS; only then do they update cached state here or money through
 * PropModule.UpdateCharMoney. They then invoke the callback, usually with -1 as the code when the
 * reply is missing or the call failed. Starting a game takes two round trips: a
 * RequestOrderSequence reply supplies an order number, and only then is the start or pre-check
 * request sent. The EnterGameBase subclasses begin that chain from EnterGame and use a
 * LoadingDoneLock flag, cleared by OnExitBack, so their success step runs at most once per entry.
 */
using System;

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the last good activity list, daily act list and daily activity reply; each is null until
/// its first successful reply and is replaced only on success, so a failed refresh leaves the older
/// data in place.
/// </summary>
public class ActivityCenterModule : GameModule, IActivityCenter
{
    /// <summary>
    /// Raw reply of the last successful RequestGetDailyActivityInfosMsg, handed out unchanged by
    /// GetDailyActivityInfos.
    /// </summary>
    private ReplyGetDailyActivityInfosResultMsg mDailyActivityInfosResult;
    /// <summary>
    /// UI copy of the activity list, rebuilt by OnRecvAllActivityInfos and patched entry by entry
    /// by ChangeActivityInfosStatus.
    /// </summary>
    private MyActivityUIInfosResult mActivityInfosMsg = null;
    /// <summary>
    /// UI copy of the daily act list, rebuilt by OnRecvAllDailyActInfos; OnRecvDailyActReward
    /// changes single entries in it.
    /// </summary>
    private MyDailyActUIInfosResult mDailyActInfosMsg = null;
    /// <summary>
    /// Nothing runs per update; all state in this module changes only inside reply handlers.
    /// </summary>
    public override void UpdateModule()
    {
    }
        
    /// <summary>
    /// The setter lets other code replace the cached list; the next successful
    /// GetAllActivityInfosList overwrites it again.
    /// </summary>
    public MyActivityUIInfosResult MyActivityInfosMsg
    {
        get
        {
            return mActivityInfosMsg;
        }
        set
        {
            mActivityInfosMsg = value;
        }
    }

    /// <summary>
    /// Works like MyActivityInfosMsg for the daily list; OnRecvDailyActReward reads this cache, so
    /// setting it to null turns off that handler's status patch.
    /// </summary>
    public MyDailyActUIInfosResult MyDailyActInfosMsg
    {
        get
        {
            return mDailyActInfosMsg;
        }
        set
        {
            mDailyActInfosMsg = value;
        }
    }
    //获取活动详细信息列表
    public void ChangeActivityInfosStatus(int activityId, ActivityStatusType statusType)
    {
        // With no list loaded there is nothing to patch, and no request is sent to load one.
        if (mActivityInfosMsg == null || mActivityInfosMsg.mMyActivityUIInfos == null)
            return;
        // Every entry with a matching id is updated, not only the first, so duplicate ids all
        // receive the new status.
        foreach (ActivityItemUIInf info in mActivityInfosMsg.mMyActivityUIInfos)
        {
            if (info.ActivityId == activityId)
                info.ActivityStatus = statusType;
        }
    }
    /// <summary>
    /// Callback and caller data travel as a two-element array that OnRecvAllActivityInfos unpacks
    /// by position 0 and 1.
    /// </summary>
    public void GetAllActivityInfosList(OnRecvActivityInfosCallback callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestGetActivityInfosMsg(), OnRecvAllActivityInfos, new object[] { callback, param });
    }

    /// <summary>
    /// Builds a new MyActivityUIInfosResult only on success; on failure the callback still fires,
    /// but with the previous cached result, which is null before any success, and with the reply
    /// code or -1.
    /// </summary>
    private void OnRecvAllActivityInfos(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyGetActivityInfosMsg reply = msg as ReplyGetActivityInfosMsg;
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MyActivityUIInfosResult result = new MyActivityUIInfosResult();
            // Starts from an empty list so a reply without ActivityInfosList still yields an
            // empty, non-null list.
            result.mMyActivityUIInfos = new List<ActivityItemUIInf>();
            if (reply.ActivityInfosList != null)
            {
                // Each server item is wrapped in an ActivityItemUIInf, keeping the reply's order.
                foreach (ActivityItemInfoData data in reply.ActivityInfosList)
                    result.mMyActivityUIInfos.Add(new ActivityItemUIInf(data));
            }
            result.DailyTaskRewardNum = reply.DailyTaskRewardNum;
            result.CanReceiveDailyActivityCount = reply.CanReceiveDailyActivityCount;
            // The cache is swapped only after the result is fully built, so the callback below
            // already sees the new data.
            mActivityInfosMsg = result;
        }
        OnRecvActivityInfosCallback callback = (OnRecvActivityInfosCallback)args[0];
        if (callback != null)
            callback(res, reply != null ? reply.Ret : -1, mActivityInfosMsg, args[1]);
    }

    /// <summary>
    /// The activity id is packed first so OnRecvActivityReward can update that entry's status;
    /// args[1] is the callback and args[2] the caller data.
    /// </summary>
    public void GetActivityReward(int activity_id, OnRecvGetActivityRewardCallback callback, object param)
    {
        RequestGetActivityRewardsMsg req = new RequestGetActivityRewardsMsg();
        req.activity_id = activity_id;
        CallCenter.Instance.SendRequest(req, OnRecvActivityReward, new object[] { activity_id, callback, param });
    }

    /// <summary>
    /// On success it sets the cached entry's status from nowActivityStatus and refreshes money and
    /// diamonds; the callback gets the raw reply in every case, or -1 when none came.
    /// </summary>
    private void OnRecvActivityReward(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyGetActivityRewardsMsg reply = msg as ReplyGetActivityRewardsMsg;
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // args[0] is the boxed int packed by GetActivityReward, so the cast must stay (int) to
            // unbox it.
            ChangeActivityInfosStatus((int)args[0], (ActivityStatusType)reply.nowActivityStatus);
            // Money and diamonds are taken as totals from the reply, not added to local values.
            PropModule.UpdateCharMoney(reply.money, reply.diamond);
        }
        OnRecvGetActivityRewardCallback callback = (OnRecvGetActivityRewardCallback)args[1];
        if (callback != null)
            callback(res, reply != null ? reply.Ret : -1, reply, args[2]);
    }

    //日常
    public void GetAllDailyActInfosList(OnRecvDailyActInfosCallback callback, object param)
    {
        // Same array layout as GetAllActivityInfosList: callback at 0, caller data at 1.
        CallCenter.Instance.SendRequest(new RequestGetDailyActInfosMsg(), OnRecvAllDailyActInfos, new object[] { callback, param });
    }

    /// <summary>
    /// Mirrors OnRecvAllActivityInfos for the daily list; the reply's CanReciveActivityCount and
    /// CanReciveDailyActivityCount fill CanReceiveActCount and CanReceiveDailyActivityCount.
    /// </summary>
    private void OnRecvAllDailyActInfos(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyGetDailyActInfosMsg reply = msg as ReplyGetDailyActInfosMsg;
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MyDailyActUIInfosResult result = new MyDailyActUIInfosResult();
            result.mMyDailyActUIInfos = new List<DailyActItemUIInf>();
            if (reply.ActivityInfosList != null)
            {
                foreach (DailyActivityItemInfoData data in reply.ActivityInfosList)
                    result.mMyDailyActUIInfos.Add(new DailyActItemUIInf(data));
            }
            result.CanReceiveActCount = reply.CanReciveActivityCount;
            result.CanReceiveDailyActivityCount = reply.CanReciveDailyActivityCount;
            mDailyActInfosMsg = result;
        }
        OnRecvDailyActInfosCallback callback = (OnRecvDailyActInfosCallback)args[0];
        if (callback != null)
            callback(res, reply != null ? reply.Ret : -1, mDailyActInfosMsg, args[1]);
    }

    /// <summary>
    /// Packs activity id, callback and caller data at positions 0, 1 and 2 for
    /// OnRecvDailyActReward.
    /// </summary>
    public void GetDailyActReward(int activity_id, OnRecvGetDailyActRewardCallback callback, object param)
    {
        RequestGetDailyActRewardMsg req = new RequestGetDailyActRewardMsg();
        req.activity_id = activity_id;
        CallCenter.Instance.SendRequest(req, OnRecvDailyActReward, new object[] { activity_id, callback, param });
    }

    /// <summary>
    /// The status patch needs the cached daily list but the money update does not, so a reward
    /// claimed before the list has loaded still refreshes money.
    /// </summary>
    private void OnRecvDailyActReward(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyGetDailyActRewardMsg reply = msg as ReplyGetDailyActRewardMsg;
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && mDailyActInfosMsg != null)
        {
            // List.Find returns only the first entry with this id, unlike
            // ChangeActivityInfosStatus which updates every match; with no match the list stays
            // unchanged.
            DailyActItemUIInf item = mDailyActInfosMsg.mMyDailyActUIInfos.Find(i => i.ActivityId == (int)args[0]);
            if (item != null)
                item.ActivityStatus = (DailyActStatusType)reply.nowActivityStatus;
        }
        // Tested apart from the status patch so money updates even when mDailyActInfosMsg is null.
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.money, reply.diamond);
        OnRecvGetDailyActRewardCallback callback = (OnRecvGetDailyActRewardCallback)args[1];
        if (callback != null)
            callback(res, reply != null ? reply.Ret : -1, reply, args[2]);
    }

    //daily activity

    public void RequestGetDailyActivityInfos(OnGetDailyActivityInfosCB cb)
    {
        // The callback itself is the param, not wrapped in an array, so the handler casts param
        // directly.
        CallCenter.Instance.SendRequest(new RequestGetDailyActivityInfosMsg(), OnGetDailyAcitivityInfosRec, cb);
    }

    /// <summary>
    /// Null until the first successful reply; later failed requests keep returning the last good
    /// reply.
    /// </summary>
    public ReplyGetDailyActivityInfosResultMsg GetDailyActivityInfos()
    {
        return mDailyActivityInfosResult;
    }

    /// <summary>
    /// The callback takes no arguments, so callers learn the outcome by reading
    /// GetDailyActivityInfos afterwards.
    /// </summary>
    private void OnGetDailyAcitivityInfosRec(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyGetDailyActivityInfosResultMsg reply = msg as ReplyGetDailyActivityInfosResultMsg;
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            mDailyActivityInfosResult = reply;
        OnGetDailyActivityInfosCB cb = (OnGetDailyActivityInfosCB)param;
        if (cb != null)
            cb();
    }

    /// <summary>
    /// The active value travels with the callback so it can be handed back as the callback's second
    /// argument.
    /// </summary>
    public void RequestGetDailyActivityReward(OnGetDailyActivityRewardCB cb, int activeValue)
    {
        RequestGetDailyActivityRewardMsg req = new RequestGetDailyActivityRewardMsg();
        req.activityValue = activeValue;
        CallCenter.Instance.SendRequest(req, OnGetDailyActivityRewardRec, new object[] { cb, activeValue });
    }

    /// <summary>
    /// Money and diamonds refresh only on success; the callback's code is -1 when the transport
    /// failed, otherwise the reply's Ret, even if that Ret is an error.
    /// </summary>
    private void OnGetDailyActivityRewardRec(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyGetDailyActivityRewardResultMsg reply = msg as ReplyGetDailyActivityRewardResultMsg;
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.gameMoney, reply.diamond);
        OnGetDailyActivityRewardCB cb = (OnGetDailyActivityRewardCB)args[0];
        if (cb != null)
            cb(res != CallCenter.ResultType.SUCCEED ? -1 : reply.Ret, (int)args[1]);
    }
}

/// <summary>
/// Paging and cost data of the last successful invite partner query; OnPlayerListGeted overwrites
/// its fields on the one instance the module holds, so callbacks always receive that same object.
/// </summary>
public class CachInvitePartnerData
{
    ///< 缓存找好友的数据
    public int cur_page_id = -1;
    /// <summary>
    /// Stays 0 until a successful query fills it, while cur_page_id starts at -1 to mark that no
    /// page has loaded.
    /// </summary>
    public int total_pages;
    /// <summary>
    /// Both cost lists start empty, but a successful query replaces them with the reply's own lists
    /// as they are.
    /// </summary>
    public List<InvitePartnerCostInfo> invite_cd_cost = new List<InvitePartnerCostInfo>();    ///< 刷新次数
    public List<InvitePartnerCostInfo> invite_normal_cost = new List<InvitePartnerCostInfo>();    ///< 刷新次数
    /// <summary>
    /// Copied from the reply's invite_cd on each successful query; 0 before the first one.
    /// </summary>
    public int invite_cd = 0;
}
/// <summary>
/// Stage list and passed count of the last successful main stage query; OnStageInfoGet creates a
/// new instance each time rather than updating the old one.
/// </summary>
public class CacheMainStageInfoData  /// 缓存 是否已经信息点领取过琴弦
{
    /// <summary>
    /// OnStageInfoGet sets this to the reply's list, or to an empty list when the reply has none.
    /// </summary>
    public List<MainStageDesc> stage_data = new List<MainStageDesc>();
    /// <summary>
    /// Taken from the reply's nPassedCount on the same successful reply as stage_data.
    /// </summary>
    public int passedCount;
}

public partial class AdventureModule : GameModule, IAdventure
{
    /// <summary>
    /// Entry object of the game being started; success handlers set it, and the UpdateCharInfo
    /// helpers write new stamina and money into it when its type matches.
    /// </summary>
    private EnterGameBase mEnterGameClass = null;

    public EnterGameBase EnterGameClass
    {
        get
        {
            return mEnterGameClass;
        }
        set
        {
            mEnterGameClass = value;
        }
    }

    private bool mSwitchStateDataLoaded = false;

    public bool SwitchStateDataLoaded
    {
        get
        {
            return mSwitchStateDataLoaded;
        }
        set
        {
            mSwitchStateDataLoaded = value;
        }
    }

    /// <summary>
    /// Main adventure data of the last successful RequestAdventureInfo; OnGameResultReply and
    /// FixSkipStageData change it in place afterwards.
    /// </summary>
    protected MainAdventureData mMainData = null;
    /// <summary>
    /// Limited adventures keyed by ID, rebuilt on each successful info reply, so entries missing
    /// from the new reply drop out and a repeated ID keeps its last entry.
    /// </summary>
    protected Dictionary<int, LimitedAdventureData> mLimitedDataDic = null;
    /// <summary>
    /// Rewards of the last successfully opened pack, written by OnOpenAdvPacks or OnOpenRankPacks,
    /// whichever succeeded most recently.
    /// </summary>
    protected List<RewardInfo> mGiftRewardList = null;
    private CacheMainStageInfoData cacheMainStageInfoData = null;
    /// <summary>
    /// Each order field takes the order sequence passed to its matching WithOrder method; -1 means
    /// that method has not been called yet.
    /// </summary>
    private long mPreCheckOrder = -1;
    private long mOrder = -1;
    private long mPreCheckChaFrdOrder = -1;
    private long mChaFrdOrder = -1;
    private long mPreCheckAcceptChaFrdOrder = -1;
    private long mAcceptChaFrdOrder = -1;
    private long mStartWorldMatchOrder = -1;

    /// <summary>
    /// Partner avatars from the last successful pre-check, replaced rather than merged, and passed
    /// to OnStartAdventureResult callbacks, including those of StartAdventure.
    /// </summary>
    private Dictionary<long, AvatarInfo> m_preCheckedAvatarInfoMap = new Dictionary<long, AvatarInfo>();
    /// <summary>
    /// OnGetAdvInfo sets this on every reply, so a failed query clears a previous success.
    /// </summary>
    private bool SuccessQurryAdv;
    /// <summary>
    /// Main adventure finished flag, fed by info replies, game results, stage skips and lobby info.
    /// </summary>
    private bool isFinishedAdv;
    private string curAdvName;

    #region GameModule

    public override void UpdateModule()
    {

    }
    #endregion

    /// <summary>
    /// Lets callers override the flag that OnGetAdvInfo otherwise sets itself.
    /// </summary>
    public void SetSuccessQurryAdv(bool success) {
        SuccessQurryAdv = success;
    }

    public bool IsSuccessQurryAdv()
    {
        return SuccessQurryAdv;
    }

    /// <summary>
    /// Null until a successful RequestAdventureInfo reply has arrived.
    /// </summary>
    public MainAdventureData GetMainData()
    {
        return mMainData;
    }

    /// <summary>
    /// Returns null before any info has loaded or when advID was not in the last reply, since
    /// TryGetValue leaves data null on a miss.
    /// </summary>
    public LimitedAdventureData GetLimitedData(int advID)
    {
        LimitedAdventureData data = null;
        if (mLimitedDataDic != null)
            mLimitedDataDic.TryGetValue(advID, out data);
        return data;
    }

    /// <summary>
    /// Null until a pack has been opened successfully.
    /// </summary>
    public List<RewardInfo> GetRewardInfoList()
    {
        return mGiftRewardList;
    }

    /// <summary>
    /// Starts as an empty map; the last successful pre-check of either kind replaces it.
    /// </summary>
    public Dictionary<long, AvatarInfo> GetPreCheckedPartnerAvatarInfo()
    {
        return m_preCheckedAvatarInfoMap;
    }

    /// <summary>
    /// Null until the first successful RequestMainStageInfo reply.
    /// </summary>
    public CacheMainStageInfoData GetMainAdventureStageInfo()
    {
        return cacheMainStageInfoData;
    }

    /// <summary>
    /// Reflects the last source that set isFinishedAdv; it starts false.
    /// </summary>
    public bool IsMainAdventureFinished()
    {
        return isFinishedAdv;
    }

    // 进游戏失败: 丢掉为这次挑战缓存的加载
    public static void ClearLoadingProgress(int cache)
    {
        // Only the value 1 clears Game.TEMP_CHALLENGE_CAHE; any other value leaves it unchanged.
        if (cache == 1)
            Game.TEMP_CHALLENGE_CAHE = 0;
    }

    // 界面回调用的结果: 请求失败时错误码为 -1
    private static OperationResultData_ForUI ResultData(CallCenter.ResultType res, int errorCode)
    {
        OperationResultData_ForUI data = new OperationResultData_ForUI();
        data.result = res;
        // Example: a failed res with errorCode 0 gives -1, while SUCCEED with errorCode 7 keeps 7.
        data.errorCode = res != CallCenter.ResultType.SUCCEED ? -1 : errorCode;
        return data;
    }

    // 取订单号的回复: 成功返回订单号, 失败返回 -1 和错误码
    private static long OrderOf(CallCenter.ResultType res, ReplyMessage msg, out int errorCode)
    {
        ReplyOrderSequenceResult reply = msg as ReplyOrderSequenceResult;
        // errorCode carries the reply's nRet even when the order is rejected, so callers can
        // report the server's reason.
        errorCode = reply != null ? reply.nRet : -1;
        // Result is -1 unless the call succeeded with MOBILE_SUCCESS; callers test order >= 0, so
        // a negative sequence from the server would also count as failure.
        return res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? reply.orderSequence : -1;
    }

    // 取订单号的回复: 失败时以错误码回调 OnStartAdventureResult
    private static bool OrderFailed(CallCenter.ResultType res, ReplyMessage msg, object[] args, out long order)
    {
        ReplyOrderSequenceResult reply = msg as ReplyOrderSequenceResult;
        // order holds the reply's sequence whenever a reply exists, even on failure, and 0 without
        // one; callers use it only when false comes back.
        order = reply != null ? reply.orderSequence : 0;
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            return false;
        // args must be the {adventureData, callback} pair packed by StartAdventure or
        // StartAdventurePreCheck, in that order.
        OnStartAdventureResult callback = (OnStartAdventureResult)args[1];
        if (callback != null)
            callback(reply != null ? reply.nRet : -1, (StartAdventureEnterGame)args[0], null);
        return true;
    }

    /* @anchor ShareToOne
     * @brief  分享给朋友
     */
    public void ShareToOne(msdk_share_content_to_server shareData, OnShareToOneCallback callback, object param)
    {
        RequestShareToOneFriend req = new RequestShareToOneFriend();
        req.content = shareData;
        // No state changes on reply; only the callback and caller data are carried.
        CallCenter.Instance.SendRequest(req, SharedToOne, new object[] { callback, param });
    }

    /// <summary>
    /// Callback gets the reply's nRet and msg, or -1 and null when no reply came.
    /// </summary>
    private void SharedToOne(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyShareToOneFriend reply = msg as ReplyShareToOneFriend;
        OnShareToOneCallback callback = (OnShareToOneCallback)args[0];
        if (callback != null)
            callback(res, reply != null ? reply.nRet : -1, reply != null ? reply.msg : null, args[1]);
    }

    /* @anchor UploadFile
     * @brief  上传文件
     */
    public void UploadFile(int offeset, int total, byte[] uploadFile, OnUploadFileCallback callback, object param)
    {
        RequestUploadFile req = new RequestUploadFile();
        req.offset = offeset;
        req.total = total;
        req.data = uploadFile;
        // offset, total and data are sent exactly as given; no splitting into chunks happens here.
        CallCenter.Instance.SendRequest(req, UploadFile, new object[] { callback, param });
    }

    /// <summary>
    /// Overload of UploadFile with the reply-handler signature; without a reply the callback gets
    /// -1, a received size of 0 and a null message.
    /// </summary>
    private void UploadFile(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyUploadFile reply = msg as ReplyUploadFile;
        OnUploadFileCallback callback = (OnUploadFileCallback)args[0];
        if (callback == null)
            return;
        if (reply == null)
            callback(res, -1, 0, null, args[1]);
        else
            callback(res, reply.nRet, reply.recive_size, reply.msg, args[1]);
    }

    /// <summary>
    /// Stage list of the last successful main stage reply, the same list object as
    /// cacheMainStageInfoData.stage_data.
    /// </summary>
    private List<MainStageDesc> RankInfos = null;
    /// <summary>
    /// cachedTips, cachedList and cachedInviteData hold the last successful invite partner query
    /// and are passed to every PlayerListGeted callback, even after a failed query.
    /// </summary>
    private string cachedTips = "";
    private List<MobilePlayerInvitePartnerInfo> cachedList = null;
    private CachInvitePartnerData cachedInviteData = new CachInvitePartnerData();

    ///<summary>
    ///请求冒险信息（主线 副本 限时）
    ///</summary>
    public void RequestAdventureInfo(GameModeType type, bool saveSeeLimitAdvTime, OnAdventureDataLoaded callback, object param)
    {
        RequestGetAdvInfo req = new RequestGetAdvInfo();
        // The enum is sent as its int value.
        req.gameModeType = (int)type;
        req.saveSeeLimitAdvTime = saveSeeLimitAdvTime;
        CallCenter.Instance.SendRequest(req, OnGetAdvInfo, new object[] { callback, param });
    }

    ///<summary>
    ///回应冒险信息（主线 副本 限时）
    ///</summary>
    private void OnGetAdvInfo(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnAdventureDataLoaded callback = (OnAdventureDataLoaded)args[0];
        ReplyAdvInfoResult reply = msg as ReplyAdvInfoResult;
        // Success needs both a SUCCEED transport result and MOBILE_SUCCESS; the outcome is stored
        // in SuccessQurryAdv before anything else.
        bool ok = res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS;
        SuccessQurryAdv = ok;
        if (ok)
        {
            mMainData = reply.main_data;
            // A new dictionary each time, so entries from an earlier reply never linger.
            mLimitedDataDic = new Dictionary<int, LimitedAdventureData>();
            if (reply.limited_list != null)
            {
                foreach (LimitedAdventureData data in reply.limited_list)
                    mLimitedDataDic[data.ID] = data;
            }
            // Finished flag and name are taken only when main_data is present; otherwise
            // isFinishedAdv keeps its old value.
            if (mMainData != null)
            {
                isFinishedAdv = mMainData.Finished;
                curAdvName = mMainData.AdvName;
            }
        }
        if (callback == null)
            return;
        // With no reply the callback gets -1 and nulls; with one, a null limited_list is replaced
        // by an empty list, while main_data and rank_data pass through unchanged.
        if (reply == null)
            callback(res, -1, null, null, null, args[1]);
        else
            callback(res, reply.Ret, reply.main_data, reply.limited_list ?? new List<LimitedAdventureData>(), reply.rank_data, args[1]);
    }

    ///<summary>
    ///请求主线信息数据
    ///</summary>
	private int curStageIndex = 0;
    /// <summary>
    /// curStageIndex records begin before sending, so it tracks the latest request, not the latest
    /// reply.
    /// </summary>
    public void RequestMainStageInfo(GameModeType type, int begin, int end, OnMainStageInfoLoaded callback)
    {
        curStageIndex = begin;
        RequestGetMainAdventureStageInfo req = new RequestGetMainAdventureStageInfo();
        req.BeginIndex = begin;
        req.EndIndex = end;
        req.GameModeType = (int)type;
        CallCenter.Instance.SendRequest(req, OnStageInfoGet, callback);
    }

    /// <summary>
    /// On success RankInfos and a new cacheMainStageInfoData share the reply's list; the callback
    /// gets only the code, so callers read GetMainAdventureStageInfo for the data.
    /// </summary>
    private void OnStageInfoGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyMainAdventureStageInfoResult reply = msg as ReplyMainAdventureStageInfoResult;
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            RankInfos = reply.RankInfos ?? new List<MainStageDesc>();
            cacheMainStageInfoData = new CacheMainStageInfoData();
            cacheMainStageInfoData.stage_data = RankInfos;
            cacheMainStageInfoData.passedCount = reply.nPassedCount;
        }
        OnMainStageInfoLoaded callback = (OnMainStageInfoLoaded)param;
        if (callback != null)
            callback(res, reply != null ? reply.Ret : -1);
    }

    /// <summary>
    /// 刷新标识主线冒险进入按钮状态
    /// ret 一共8种情况 0 1 2 3 4 5 6 7 根据 stage 和 difficuly 解析情况
    /// stamina/money/diamonds如果为-1则不刷新
    /// </summary>
    private void StartAdventureUpdateCharInfo(int ret, int stamina, System.DateTime lastGrowthTime, int money, int diamonds, long staminaGrowTime)
    {
        // Money and diamonds go to UpdateCharMoney only on MOBILE_SUCCESS; any other ret leaves
        // everything here unchanged.
        if (ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(money, diamonds);
        // A negative stamina skips the hp update, so hp stays as it was.
        if (ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && stamina >= 0)
            DataManager.Instance.CharInfo.hp = stamina;
        // 新的体力/金币/钻石也随回复交给 StartAdventureEnterGame
        if (mEnterGameClass is StartAdventureEnterGame && ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            StartAdventureEnterGame data = (StartAdventureEnterGame)mEnterGameClass;
            if (stamina >= 0) data.oldStamina = stamina;
            if (money >= 0) data.oldMoney = money;
            if (diamonds >= 0) data.oldDiamonds = diamonds;
            // Grow time is copied in every case inside this block, including 0 when the reply had
            // no hpRecoverTime.
            data.oldStaminaGrowTime = staminaGrowTime;
        }
    }

    ///<summary>
    /// 请求是否可以开始冒险
    ///</summary>
    public void StartAdventurePreCheck(StartAdventureEnterGame adventureData, OnStartAdventureResult callback)
    {
        // First step of the pre-check: fetch an order sequence; the pre-check request itself goes
        // out from OnPreCheckRecvGetOrderSequence.
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnPreCheckRecvGetOrderSequence, new object[] { adventureData, callback });
    }

    /// <summary>
    /// OrderFailed has already reported a failure to the callback, so this handler only continues
    /// on success.
    /// </summary>
    private void OnPreCheckRecvGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        long order;
        if (OrderFailed(res, msg, args, out order))
            return;
        StartAdventurePreCheckWithOrder(order, (StartAdventureEnterGame)args[0], (OnStartAdventureResult)args[1]);
    }

    /// <summary>
    /// Public so a caller that already holds an order can skip the sequence request; it sends
    /// items, mode and partners from the entry.
    /// </summary>
    public void StartAdventurePreCheckWithOrder(long orderSequence, StartAdventureEnterGame adventureData, OnStartAdventureResult callback)
    {
        mPreCheckOrder = orderSequence;
        RequestStartAdventurePreCheck req = new RequestStartAdventurePreCheck();
        req.Items = adventureData.start_items;
        req.GameMode = (int)adventureData.type;
        req.partners = adventureData.partners;
        CallCenter.Instance.SendRequest(req, OnStartAdventurePreCheckResult, new object[] { adventureData, callback });
    }

    /// <summary>
    /// ret is -1 on transport failure, else the reply's Result; on success the partner map is
    /// replaced, the entry becomes mEnterGameClass and stamina, gold and diamonds are refreshed.
    /// </summary>
    private void OnStartAdventurePreCheckResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyStartAdventurePreCheckResult reply = msg as ReplyStartAdventurePreCheckResult;
        int ret = res != CallCenter.ResultType.SUCCEED ? -1 : reply.Result;
        if (ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // A successful reply without a partner map yields an empty map rather than null.
            m_preCheckedAvatarInfoMap = reply.partnerInvitedMap ?? new Dictionary<long, AvatarInfo>();
            mEnterGameClass = (StartAdventureEnterGame)args[0];
            // DateTime.UtcNow fills the lastGrowthTime argument; the recover time becomes seconds
            // through ToSeconds, or 0 when absent.
            StartAdventureUpdateCharInfo(ret, reply.hp, System.DateTime.UtcNow, reply.Gold, reply.Diamond, reply.hpRecoverTime != null ? reply.hpRecoverTime.ToSeconds() : 0);
        }
        // On failure the callback receives the map left by the previous pre-check.
        OnStartAdventureResult callback = (OnStartAdventureResult)args[1];
        if (callback != null)
            callback(ret, (StartAdventureEnterGame)args[0], m_preCheckedAvatarInfoMap);
    }

    ///<summary>
    /// 请求开始冒险
    ///</summary>
    public void StartAdventure(StartAdventureEnterGame adventureData, OnStartAdventureResult callback)
    {
        // Same two-step chain as StartAdventurePreCheck, but it ends in the real start request.
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvGetOrderSequence, new object[] { adventureData, callback });
    }

    /// <summary>
    /// Continues only when OrderFailed reports no failure, passing the order on.
    /// </summary>
    private void OnRecvGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        long order;
        if (OrderFailed(res, msg, args, out order))
            return;
        StartAdventureWithOrder(order, (StartAdventureEnterGame)args[0], (OnStartAdventureResult)args[1]);
    }

    /// <summary>
    /// Copies items, mode, partners, costs, request id, stage index and adventure id from the entry
    /// into the request.
    /// </summary>
    public void StartAdventureWithOrder(long orderSequence, StartAdventureEnterGame adventureData, OnStartAdventureResult callback)
    {
        mOrder = orderSequence;
        RequestStartAdventure req = new RequestStartAdventure();
        req.Items = adventureData.start_items;
        req.GameMode = (int)adventureData.type;
        req.partners = adventureData.partners;
        req.cost_list = adventureData.cost_list;
        req.request_id = adventureData.request_id;
        req.stage_index = adventureData.stage_index;
        req.adventure_id = adventureData.adventure_id;
        CallCenter.Instance.SendRequest(req, OnStartAdventureResult, new object[] { adventureData, callback });
    }

    /// <summary>
    /// Unlike the pre-check it leaves the partner map alone, so the callback gets the map from the
    /// last pre-check.
    /// </summary>
    private void OnStartAdventureResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyStartAdventureResult reply = msg as ReplyStartAdventureResult;
        int ret = res != CallCenter.ResultType.SUCCEED ? -1 : reply.Result;
        StartAdventureEnterGame data = (StartAdventureEnterGame)args[0];
        if (ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mEnterGameClass = data;
            StartAdventureUpdateCharInfo(ret, reply.hp, System.DateTime.UtcNow, reply.Gold, reply.Diamond, reply.hpRecoverTime != null ? reply.hpRecoverTime.ToSeconds() : 0);
        }
        OnStartAdventureResult callback = (OnStartAdventureResult)args[1];
        if (callback != null)
            callback(ret, data, m_preCheckedAvatarInfoMap);
    }

    /// <summary>
    /// 游戏结束时上报服务器数据
    /// </summary>
    public void SendGameResult(GameResultReply callback, GameResultDataToServer data)
    {
        RequestSendGameResult req = new RequestSendGameResult();
        req.Result = data;
        // The callback itself is the param.
        CallCenter.Instance.SendRequest(req, OnGameResultReply, callback);
    }

    // 结算: 主线进度和新的金币以回复为准
    private void OnGameResultReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyGameResultReply reply = msg as ReplyGameResultReply;
        if (res == CallCenter.ResultType.SUCCEED && reply.Result == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // Uses -1 for diamonds, the same value FixSkipStageData and OnResetAdvReply pass.
            PropModule.UpdateCharMoney(reply.refresh_gold, -1);
            // Marks completion in both the cached main data and isFinishedAdv; with no cached main
            // data neither changes.
            if (mMainData != null && reply.IsAdventureComplete)
                mMainData.Finished = isFinishedAdv = true;
        }
        GameResultReply callback = (GameResultReply)param;
        if (callback != null)
            callback(res, reply);
    }

    /// <summary>
    /// 返回跳关状态
    /// adv_ID 冒险无尽模式从副本传入（分副本模式），其他解析
    /// stageIndex 从副本传入
    /// </summary>
    public void SkipStage(GameModeType type, OnSkipStageResult callback, int advID, int stageIndex)
    {
        RequestSkipStage req = new RequestSkipStage();
        req.AdvID = advID;
        req.StageIndex = stageIndex;
        req.GameMode = (int)type;
        // AdvID and StageIndex are sent as the caller gives them.
        CallCenter.Instance.SendRequest(req, OnSkipStageReply, callback);
    }

    /// <summary>
    /// Applies a successful skip to local state: gold from the reply, plus the current stage and
    /// finished flag of the cached main data.
    /// </summary>
    private void FixSkipStageData(ReplySkipStageResult result)
    {
        if (result.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(result.money, -1);
        if (mMainData != null && result.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mMainData.CurStageIndex = result.AfterStage;
            // Finished follows LastStagePass directly, so a skip that does not pass the last stage
            // sets it to false.
            mMainData.Finished = result.LastStagePass;
            isFinishedAdv = result.LastStagePass;
        }
    }

    /// <summary>
    /// With no reply the callback gets -1, false flags and zero counts; with one, FixSkipStageData
    /// runs first so the callback sees the updated cache.
    /// </summary>
    private void OnSkipStageReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplySkipStageResult reply = msg as ReplySkipStageResult;
        OnSkipStageResult callback = (OnSkipStageResult)param;
        if (reply == null)
        {
            if (callback != null)
                callback(res, -1, false, false, 0, 0, 0, false);
            return;
        }
        FixSkipStageData(reply);
        if (callback != null)
            callback(res, reply.Ret, reply.LastStagePass, reply.IsGoGift, reply.AfterStage, reply.FinishStageCount, reply.StationStar, reply.stationFinish);
    }

    /// <summary>
    /// 重置活动
    /// adv_ID 副本重置从副本传入（分副本模式），其他解析
    /// </summary>
    public void ResetAdv(OnResetAdvResult callback, int advID)
    {
        RequestResetAdv req = new RequestResetAdv();
        req.AdvID = advID;
        CallCenter.Instance.SendRequest(req, OnResetAdvReply, callback);
    }

    /// <summary>
    /// The gold refresh depends only on the reply's Ret, not on res; the callback's code is -1 when
    /// res failed.
    /// </summary>
    private void OnResetAdvReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyResetAdvResult reply = msg as ReplyResetAdvResult;
        if (reply != null && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.mGameMoney, -1);
        OnResetAdvResult callback = (OnResetAdvResult)param;
        if (callback != null)
            callback(res != CallCenter.ResultType.SUCCEED ? -1 : reply.Ret);
    }


    /// <summary>
    /// 宝箱添加
    /// adv_id参数 主线-1 副本-副本ID 限时活动-限时活动ID
    /// </summary>
    public void OpenAdvPacks(OnOpenAdvPacksCallback callback, int adv_id, int stage_id, GameModeType game_mode, long gift_mail_id)
    {
        RequestOpenAdvPacks req = new RequestOpenAdvPacks();
        req.gift_mail_id = gift_mail_id;
        CallCenter.Instance.SendRequest(req, OnOpenAdvPacks, callback);
    }

    /// <summary>
    /// On success the reward list is cached, empty when null, and money and diamonds refreshed; the
    /// callback still gets the raw reward_list.
    /// </summary>
    private void OnOpenAdvPacks(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyOpenAdvPacksResult reply = msg as ReplyOpenAdvPacksResult;
        if (reply != null && reply.Result == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mGiftRewardList = reply.reward_list ?? new List<RewardInfo>();
            PropModule.UpdateCharMoney(reply.gameMoney, reply.Diamond);
        }
        OnOpenAdvPacksCallback callback = (OnOpenAdvPacksCallback)param;
        if (callback != null)
            callback(res, reply != null ? reply.Result : -1, reply != null ? reply.reward_list : null);
    }

    /// <summary>
    /// Shares OnOpenAdvPacksCallback and the caching pattern of OpenAdvPacks, so both write
    /// mGiftRewardList.
    /// </summary>
    public void OpenRankPacks(OnOpenAdvPacksCallback callback, GameModeType game_mode)
    {
        RequestOpenRankPacks req = new RequestOpenRankPacks();
        req.GameMode = (int)game_mode;
        CallCenter.Instance.SendRequest(req, OnOpenRankPacks, callback);
    }

    /// <summary>
    /// Same handling as OnOpenAdvPacks for the rank pack reply type.
    /// </summary>
    private void OnOpenRankPacks(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyOpenRankPacksResult reply = msg as ReplyOpenRankPacksResult;
        if (reply != null && reply.Result == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mGiftRewardList = reply.reward_list ?? new List<RewardInfo>();
            PropModule.UpdateCharMoney(reply.gameMoney, reply.Diamond);
        }
        OnOpenAdvPacksCallback callback = (OnOpenAdvPacksCallback)param;
        if (callback != null)
            callback(res, reply != null ? reply.Result : -1, reply != null ? reply.reward_list : null);
    }

    /* @anchor RequestChaFrdPreCheck
     * @brief 请求挑战好友预检查
     */
    private void RequestChaFrdUpdateCharInfo(int ret, long staminaGrowTime, int stamina)
    {
        // 新的体力随回复交给 RequestChaFrdEnterGame
        if (mEnterGameClass is RequestChaFrdEnterGame && ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // Only a RequestChaFrdEnterGame entry is updated, and stamina is written even when
            // negative, unlike StartAdventureUpdateCharInfo.
            RequestChaFrdEnterGame data = (RequestChaFrdEnterGame)mEnterGameClass;
            data.oldStamina = stamina;
            data.oldStaminaGrowTime = staminaGrowTime;
        }
    }


    /*选曲改写部分开始*/
    public void RequestChaFrdSelectedSongPreCheck(RequestChaFrdEnterGame adventureData, ChaFrdSelectedSongResultReply callback)
    {
        // Two pre-check variants: this one's callback receives the raw reply, the next one's a
        // simplified result.
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnPreCheckRecvChaFrdSelectedSongGetOrderSequence, new object[] { adventureData, callback });
    }
    /// <summary>
    /// Plain pre-check; the server's reply supplies the song.
    /// </summary>
    public void RequestChaFrdPreCheck(RequestChaFrdEnterGame adventureData, ChaFrdResultReply callback)
    {
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnPreCheckRecvChaFrdGetOrderSequence, new object[] { adventureData, callback });
    }


    /// <summary>
    /// On order failure it builds a reply object with only nRet set, so the callback sees the same
    /// type either way.
    /// </summary>
    private void OnPreCheckRecvChaFrdSelectedSongGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        int err;
        long order = OrderOf(res, msg, out err);
        ChaFrdSelectedSongResultReply callback = (ChaFrdSelectedSongResultReply)args[1];
        // order >= 0 means success, since OrderOf returns -1 on any failure.
        if (order >= 0)
            RequestChaFrdSelectedSongPreCheckWithOrder(order, (RequestChaFrdEnterGame)args[0], callback);
        else if (callback != null)
            callback(res, new CEventChaFrdSelectedSongPreCheckResult { nRet = err });
    }

    /// <summary>
    /// Same order handling as above, but failures go through ResultData.
    /// </summary>
    private void OnPreCheckRecvChaFrdGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        int err;
        long order = OrderOf(res, msg, out err);
        ChaFrdResultReply callback = (ChaFrdResultReply)args[1];
        if (order >= 0)
            RequestChaFrdPreCheckWithOrder(order, (RequestChaFrdEnterGame)args[0], callback);
        else if (callback != null)
            callback(ResultData(res, err));
    }

    /// <summary>
    /// Sends rival, difficulty and request id only; the song comes back in the reply and is stored
    /// into the entry.
    /// </summary>
    public void RequestChaFrdPreCheckWithOrder(long orderSequence, RequestChaFrdEnterGame adventureData, ChaFrdResultReply callback)
    {
        mPreCheckChaFrdOrder = orderSequence;
        RequestChaFrdPreCheckMsg req = new RequestChaFrdPreCheckMsg();
        req.rivalID = adventureData.rivalId;
        req.difficulty = adventureData.difficulty;
        req.request_id = adventureData.request_id;
        CallCenter.Instance.SendRequest(req, OnRequestChaFrdPreCheckResult, new object[] { adventureData, callback });
    }

    /// <summary>
    /// Selected-song variant: also sends the chosen song and partner list, and shares
    /// mPreCheckChaFrdOrder with the plain pre-check.
    /// </summary>
    public void RequestChaFrdSelectedSongPreCheckWithOrder(long orderSequence, RequestChaFrdEnterGame adventureData, ChaFrdSelectedSongResultReply callback)
    {
        mPreCheckChaFrdOrder = orderSequence;
        RequestChaFrdSelectedSongPreCheckMsg req = new RequestChaFrdSelectedSongPreCheckMsg();
        req.rivalID = adventureData.rivalId;
        req.song_id = adventureData.song_id;
        req.difficulty = adventureData.difficulty;
        req.request_id = adventureData.request_id;
        req.partnerList = adventureData.partners;
        CallCenter.Instance.SendRequest(req, OnRequestChaFrdSelectedSongPreCheckResult, new object[] { adventureData, callback });
    }

    /// <summary>
    /// On success the entry becomes current, the partner map is replaced by the reply's and stamina
    /// is copied into the entry; the callback gets the raw reply in every case.
    /// </summary>
    private void OnRequestChaFrdSelectedSongPreCheckResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        CEventChaFrdSelectedSongPreCheckResult reply = msg as CEventChaFrdSelectedSongPreCheckResult;
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mEnterGameClass = (RequestChaFrdEnterGame)args[0];
            m_preCheckedAvatarInfoMap = reply.m_partner_avatar;
            RequestChaFrdUpdateCharInfo(reply.nRet, reply.lastRecover != null ? reply.lastRecover.ToSeconds() : 0, reply.stamina);
        }
        ChaFrdSelectedSongResultReply callback = (ChaFrdSelectedSongResultReply)args[1];
        if (callback != null)
            callback(res, reply);
    }


    /// <summary>
    /// On success the server's song id and name are written into the entry, so the later
    /// RequestChaFrdWithOrder sends that song.
    /// </summary>
    private void OnRequestChaFrdPreCheckResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        CEventChaFrdPreCheckResult reply = msg as CEventChaFrdPreCheckResult;
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            RequestChaFrdEnterGame data = (RequestChaFrdEnterGame)args[0];
            mEnterGameClass = data;
            data.song_id = reply.SongId;
            data.songName = reply.songName;
            RequestChaFrdUpdateCharInfo(reply.nRet, reply.lastRecover != null ? reply.lastRecover.ToSeconds() : 0, reply.stamina);
        }
        ChaFrdResultReply callback = (ChaFrdResultReply)args[1];
        if (callback != null)
            callback(ResultData(res, reply != null ? reply.nRet : -1));
    }



    // @brief 请求挑战好友
    public void RequestChaFrd(RequestChaFrdEnterGame adventureData, ChaFrdResultReply callback)
    {
        // Starts the challenge with a fresh order sequence; EnterGame calls this with a null
        // callback.
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvChaFrdGetOrderSequence, new object[] { adventureData, callback });
    }

    /// <summary>
    /// On order failure the callback gets ResultData with the server's code or -1.
    /// </summary>
    private void OnRecvChaFrdGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        int err;
        long order = OrderOf(res, msg, out err);
        ChaFrdResultReply callback = (ChaFrdResultReply)args[1];
        if (order >= 0)
            RequestChaFrdWithOrder(order, (RequestChaFrdEnterGame)args[0], callback);
        else if (callback != null)
            callback(ResultData(res, err));
    }

    /// <summary>
    /// Sends song, difficulty and partners from the entry, which a pre-check may have filled in.
    /// </summary>
    public void RequestChaFrdWithOrder(long orderSequence, RequestChaFrdEnterGame adventureData, ChaFrdResultReply callback)
    {
        mChaFrdOrder = orderSequence;
        RequestChaFrdMsg req = new RequestChaFrdMsg();
        req.rivalID = adventureData.rivalId;
        req.songId = adventureData.song_id;
        req.difficulty = adventureData.difficulty;
        req.request_id = adventureData.request_id;
        req.partnerList = adventureData.partners;
        CallCenter.Instance.SendRequest(req, OnRequestChaFrdResult, new object[] { adventureData, callback });
    }

    // 挑战的回复交给挑战数据进游戏, 结果交给界面
    private void OnRequestChaFrdResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        CEventChaFrdResult reply = msg as CEventChaFrdResult;
        RequestChaFrdEnterGame data = (RequestChaFrdEnterGame)args[0];
        int ret = res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet;
        if (ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mEnterGameClass = data;
            RequestChaFrdUpdateCharInfo(ret, reply.lastRecover != null ? reply.lastRecover.ToSeconds() : 0, reply.stamina);
            PropModule.UpdateCharMoney(reply.game_money, reply.diamond);
            // Level loading starts here, before the UI callback runs; the entry's lock stops a
            // repeated reply from loading twice. The entry's own songName is passed on, not a name
            // from this reply.
            data.OnStartAdvResult(ChallengeType.SendChallenge, ret, reply.SongId, data.songName, reply.rivalInfo, reply.stamina, reply.lastRecover, data);
        }
        ChaFrdResultReply callback = (ChaFrdResultReply)args[1];
        if (callback != null)
            callback(ResultData(res, ret));
    }

    /* @anchor RequestAcceptChaFrdPreCheck
     * @brief 请求接受挑战预检查*/
    public void RequestAcceptChaFrdPreCheck(RequestAcceptChaFrdEnterGame adventureData, AcceptChaFrdResultReply callback)
    {
        // Order sequence first, then the accept pre-check from the handler.
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnPreCheckRecvAcceptChaFrdGetOrderSequence, new object[] { adventureData, callback });
    }


    /// <summary>
    /// Same order handling as the challenge pre-check.
    /// </summary>
    private void OnPreCheckRecvAcceptChaFrdGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        int err;
        long order = OrderOf(res, msg, out err);
        AcceptChaFrdResultReply callback = (AcceptChaFrdResultReply)args[1];
        if (order >= 0)
            RequestAcceptChaFrdPreCheckWithOrder(order, (RequestAcceptChaFrdEnterGame)args[0], callback);
        else if (callback != null)
            callback(ResultData(res, err));
    }

    /// <summary>
    /// Only rival and request id are sent; the difficulty comes back in the reply.
    /// </summary>
    public void RequestAcceptChaFrdPreCheckWithOrder(long orderSequence, RequestAcceptChaFrdEnterGame adventureData, AcceptChaFrdResultReply callback)
    {
        mPreCheckAcceptChaFrdOrder = orderSequence;
        RequestAcceptChaFrdPreCheckMsg req = new RequestAcceptChaFrdPreCheckMsg();
        req.rivalID = adventureData.rivalId;
        req.request_id = adventureData.request_id;
        CallCenter.Instance.SendRequest(req, OnRequestAcceptChaFrdPreCheckResult, new object[] { adventureData, callback });
    }

    /// <summary>
    /// On success the reply's difficulty overwrites the entry's, which starts at -1.
    /// </summary>
    private void OnRequestAcceptChaFrdPreCheckResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        CEventAcceptChaFrdPreCheckResult reply = msg as CEventAcceptChaFrdPreCheckResult;
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            RequestAcceptChaFrdEnterGame data = (RequestAcceptChaFrdEnterGame)args[0];
            mEnterGameClass = data;
            data.difficulty = reply.difficulty;
        }
        AcceptChaFrdResultReply callback = (AcceptChaFrdResultReply)args[1];
        if (callback != null)
            callback(ResultData(res, reply != null ? reply.nRet : -1));
    }

    // @brief 请求接受挑战好友
    public void RequestAcceptChaFrd(RequestAcceptChaFrdEnterGame adventureData, AcceptChaFrdResultReply callback)
    {
        // Order sequence first; EnterGame calls this with a null callback.
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvAcceptChaFrdGetOrderSequence, new object[] { adventureData, callback });
    }

    /// <summary>
    /// Continues with RequestAcceptChaFrdWithOrder only when an order came back.
    /// </summary>
    private void OnRecvAcceptChaFrdGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        int err;
        long order = OrderOf(res, msg, out err);
        AcceptChaFrdResultReply callback = (AcceptChaFrdResultReply)args[1];
        if (order >= 0)
            RequestAcceptChaFrdWithOrder(order, (RequestAcceptChaFrdEnterGame)args[0], callback);
        else if (callback != null)
            callback(ResultData(res, err));
    }

    /// <summary>
    /// Sends rival and request id; song, difficulty and save data arrive in the reply.
    /// </summary>
    public void RequestAcceptChaFrdWithOrder(long orderSequence, RequestAcceptChaFrdEnterGame adventureData, AcceptChaFrdResultReply callback)
    {
        mAcceptChaFrdOrder = orderSequence;
        RequestAcceptChaFrdMsg req = new RequestAcceptChaFrdMsg();
        req.rivalID = adventureData.rivalId;
        req.request_id = adventureData.request_id;
        CallCenter.Instance.SendRequest(req, OnRequestAcceptChaFrdResult, new object[] { adventureData, callback });
    }

    /// <summary>
    /// On success the entry gets the song, rival info, the challenger's save bytes, difficulty and
    /// name, and loads the level before the UI callback runs.
    /// </summary>
    private void OnRequestAcceptChaFrdResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        CEventAcceptChaFrdResult reply = msg as CEventAcceptChaFrdResult;
        RequestAcceptChaFrdEnterGame data = (RequestAcceptChaFrdEnterGame)args[0];
        int ret = res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet;
        if (ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mEnterGameClass = data;
            data.OnStartAdvResult(ChallengeType.RespondChallenge, ret, reply.SongId, reply.rivalInfo, reply.playerSaveBufferBinary, reply.difficulty, reply.SongName, data);
        }
        AcceptChaFrdResultReply callback = (AcceptChaFrdResultReply)args[1];
        if (callback != null)
            callback(ResultData(res, ret));
    }

    #region world match

    /// <summary>
    /// Pairing is a single request with no order sequence step, unlike the start call.
    /// </summary>
    public void RequestWorldMatchPairing(WorldMatchEnterGame adventureData, OnWorldMatchPairingResult pairingResultCallback)
    {
        RequestWorldMatchPairing req = new RequestWorldMatchPairing();
        req.Difficulty = adventureData.difficulty;
        req.RewardType = adventureData.RewardType;
        req.partners = adventureData.partners;
        CallCenter.Instance.SendRequest(req, OnWorldMatchPairingResult, new object[] { adventureData, pairingResultCallback });
    }

    /// <summary>
    /// The money refresh depends only on the reply's Result; the callback gets the reply itself,
    /// null when none came, together with the entry.
    /// </summary>
    public void OnWorldMatchPairingResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyWorldMatchPairingResult reply = msg as ReplyWorldMatchPairingResult;
        if (reply != null && reply.Result == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.Gold, reply.Diamond);
        OnWorldMatchPairingResult callback = (OnWorldMatchPairingResult)args[1];
        if (callback != null)
            callback(reply, (WorldMatchEnterGame)args[0]);
    }


    /* @anchor RequestStartWorldMatch
     * @brief  请求开始世界赛*/
    public void RequestStartWorldMatch(WorldMatchEnterGame adventureData, OnStartWorldMatchResult startWorldMatchResultCallback)
    {
        // Order sequence first, then the start request from the handler.
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvGetWorldMatchOrderSequence, new object[] { adventureData, startWorldMatchResultCallback });
    }

    /// <summary>
    /// On order failure the callback gets the error code and a null reply.
    /// </summary>
    private void OnRecvGetWorldMatchOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        int err;
        long order = OrderOf(res, msg, out err);
        OnStartWorldMatchResult callback = (OnStartWorldMatchResult)args[1];
        if (order >= 0)
            StartWorldMatchWithOrder(order, (WorldMatchEnterGame)args[0], callback);
        else if (callback != null)
            callback(err, null);
    }

    /// <summary>
    /// Only partners go into the start request; difficulty and reward type are sent by the pairing
    /// request.
    /// </summary>
    public void StartWorldMatchWithOrder(long orderSequence, WorldMatchEnterGame adventureData, OnStartWorldMatchResult startWorldMatchResultCallback)
    {
        mStartWorldMatchOrder = orderSequence;
        RequestStartWorldMatch req = new RequestStartWorldMatch();
        req.partners = adventureData.partners;
        CallCenter.Instance.SendRequest(req, OnStartWorldMatchResult, new object[] { adventureData, startWorldMatchResultCallback });
    }

    /// <summary>
    /// On success the entry becomes current and gold and diamonds refresh; the callback gets ret
    /// and the raw reply.
    /// </summary>
    private void OnStartWorldMatchResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyStartWorldMatchResult reply = msg as ReplyStartWorldMatchResult;
        int ret = res != CallCenter.ResultType.SUCCEED ? -1 : reply.Result;
        if (ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            mEnterGameClass = (WorldMatchEnterGame)args[0];
            PropModule.UpdateCharMoney(reply.gold, reply.diamond);
        }
        OnStartWorldMatchResult callback = (OnStartWorldMatchResult)args[1];
        if (callback != null)
            callback(ret, reply);
    }

    #endregion

    #region 点赞相关

    public void GetPreparePlayerList(int page_id, PlayerListGeted callback, object param)
    {
        RequestQueryInvitePartner req = new RequestQueryInvitePartner();
        req.page_id = page_id;
        // Only the page id is sent; the reply fills the invite caches.
        CallCenter.Instance.SendRequest(req, OnPlayerListGeted, new object[] { callback, param });
    }

    // 伙伴列表缓存在 cachedTips / cachedList / cachedInviteData
    private void OnPlayerListGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyQueryInvitePartner reply = msg as ReplyQueryInvitePartner;
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // Caches change only on success, but the callback always gets them, so after a failure
            // it sees the last good page, or the initial values: empty tips, a null list and
            // cur_page_id -1.
            cachedTips = reply.tips;
            cachedList = reply.playerList;
            cachedInviteData.cur_page_id = reply.cur_page_id;
            cachedInviteData.total_pages = reply.total_pages;
            cachedInviteData.invite_cd_cost = reply.invite_cd_cost;
            cachedInviteData.invite_normal_cost = reply.invite_normal_cost;
            cachedInviteData.invite_cd = reply.invite_cd;
        }
        PlayerListGeted callback = (PlayerListGeted)args[0];
        if (callback != null)
            callback(cachedTips, cachedList, cachedInviteData, args[1]);
    }

    /// <summary>
    /// playerId is packed as args[2] so the handler can record it without reading it from the
    /// reply.
    /// </summary>
    public void AddInvitePartner(long playerId, InvitePartnerAdded callback, object param)
    {
        RequestAddInvitePartner req = new RequestAddInvitePartner();
        req.accid = playerId;
        CallCenter.Instance.SendRequest(req, OnInvitePartnerAdded, new object[] { callback, param, playerId });
    }

    // 邀请到的伙伴记进开局的邀请列表
    private void OnInvitePartnerAdded(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyAddInvitePartnerResult reply = msg as ReplyAddInvitePartnerResult;
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // Creates the shared list on first use; duplicates are not checked, so inviting the
            // same id twice adds it twice.
            if (CommonUIInfo.Instance.AdvInvitedList == null)
                CommonUIInfo.Instance.AdvInvitedList = new List<MobilePlayerInvitePartnerInfo>();
            CommonUIInfo.Instance.AdvInvitedList.Add(new MobilePlayerInvitePartnerInfo { accid = (long)args[2] });
        }
        InvitePartnerAdded callback = (InvitePartnerAdded)args[0];
        if (callback != null)
            callback(res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet, args[1]);
    }

    public void DeleteInvitePartner(long playerId, InvitePartnerDeleted callback, object param)
    {
        RequestDelInvitePartner req = new RequestDelInvitePartner();
        req.accid = playerId;
        CallCenter.Instance.SendRequest(req, OnInvitePartnerDeleted, new object[] { callback, param, playerId });
    }

    // 删掉的伙伴移出开局的邀请列表
    private void OnInvitePartnerDeleted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplyDelInvitePartnerResult reply = msg as ReplyDelInvitePartnerResult;
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && CommonUIInfo.Instance.AdvInvitedList != null)
            CommonUIInfo.Instance.AdvInvitedList.RemoveAll(p => p.accid == (long)args[2]);
        InvitePartnerDeleted callback = (InvitePartnerDeleted)args[0];
        if (callback != null)
            callback(res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet, args[1]);
    }

    #endregion

    #region 联机房间改写

    /* @anchor QueryEnterLobbyInfo
    * @brief 进入大厅时间*/
    public void QueryEnterLobbyInfo(int gameMode, EnterLobbyInfoCall callback, object param)
    {
        RequestEnterLobbyInfo req = new RequestEnterLobbyInfo();
        req.gameMode = gameMode;
        // The game mode is sent as the caller's int.
        CallCenter.Instance.SendRequest(req, OnEnterLobbyInfoGeted, new object[] { callback, param });
    }

    /// <summary>
    /// Updates isFinishedAdv only when the reply carries simple adventure info; the callback gets
    /// the raw reply.
    /// </summary>
    private void OnEnterLobbyInfoGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        ReplayEnterLobbyInfoResult reply = msg as ReplayEnterLobbyInfoResult;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && reply.mSimpleAdvInfo != null)
            isFinishedAdv = reply.mSimpleAdvInfo.isFinishedMainAdventure;
        EnterLobbyInfoCall callback = (EnterLobbyInfoCall)args[0];
        if (callback != null)
            callback(res, reply, args[1]);
    }

    #endregion


    // 腾讯数据上报: 只发不收
    public void SendTencentStartData(TencentGameStartData data)
    {
        TencentGameStartDataMsg req = new TencentGameStartDataMsg();
        req.data = data;
        // Sent with a null handler and param, so no reply is processed.
        CallCenter.Instance.SendRequest(req, null, null);
    }
    public void SendTencentEndData(TencentGameEndData data)
    {
        TencentGameEndDataMsg req = new TencentGameEndDataMsg();
        req.data = data;
        // Like the start report, nothing is done with a reply.
        CallCenter.Instance.SendRequest(req, null, null);
    }

    #region set can challenge

    /// <summary>
    /// The callback itself is the param; the handler reports the code and the server's
    /// accept_challenge value.
    /// </summary>
    public void SetAcceptChallenge(bool isaccept, SetAcceptChallengeReplyed callback, object param)
    {
        RequestSetAcceptChallenge req = new RequestSetAcceptChallenge();
        req.accept_challenge = isaccept;
        CallCenter.Instance.SendRequest(req, OnSetAcceptChallengeReplyed, callback);
    }

    /// <summary>
    /// accept_challenge reads as false whenever no reply came.
    /// </summary>
    private void OnSetAcceptChallengeReplyed(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplaySetAcceptChallengeReply reply = msg as ReplaySetAcceptChallengeReply;
        SetAcceptChallengeReplyed callback = (SetAcceptChallengeReplyed)param;
        if (callback != null)
            callback(res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet, reply != null && reply.accept_challenge);
    }

    #endregion

    #region relive
    public void SendGetReliveData(GetReliveDataReply callback)
    {
        // The callback itself is the param.
        CallCenter.Instance.SendRequest(new RequestGetReliveData(), OnGetReliveDataReply, callback);
    }

    /// <summary>
    /// The callback gets relive_data only from a reply with ret MOBILE_SUCCESS, otherwise null; res
    /// itself is not checked.
    /// </summary>
    private void OnGetReliveDataReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyGetReliveData reply = msg as ReplyGetReliveData;
        GetReliveDataReply callback = (GetReliveDataReply)param;
        if (callback != null)
            callback(reply != null && reply.ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? reply.relive_data : null);
    }

    public void SendPlayerRelive(PlayerReliveReply callback, int relive_count)
    {
        RequestPlayerRelive req = new RequestPlayerRelive();
        req.relive_count = relive_count;
        // relive_count is sent as given.
        CallCenter.Instance.SendRequest(req, OnPlayerReliveReply, callback);
    }

    /// <summary>
    /// Code is -1 on transport failure, else the reply's ret.
    /// </summary>
    private void OnPlayerReliveReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyPlayerRelive reply = msg as ReplyPlayerRelive;
        PlayerReliveReply callback = (PlayerReliveReply)param;
        if (callback != null)
            callback(res != CallCenter.ResultType.SUCCEED ? -1 : reply.ret);
    }
    #endregion

    #region PacksInfo
    public void GetPacksInfo(GetPacksInfoReply callback, int game_mode, int adv_id)
    {
        RequestGetPacksInfo req = new RequestGetPacksInfo();
        req.game_mode = game_mode;
        req.adv_id = adv_id;
        // Mode and adventure id are sent as plain ints.
        CallCenter.Instance.SendRequest(req, OnGetPacksInfo, callback);
    }

    // 没有排行礼包数据时给空的
    private void FixPacksInfo(ReplyGetPacksInfo result)
    {
        // Lets the callback use rank_data without a null check.
        if (result.rank_data == null)
            result.rank_data = new CumulativeRankData();
    }

    /// <summary>
    /// FixPacksInfo runs before the callback, so rank_data is not null whenever a reply exists; the
    /// last argument is always null.
    /// </summary>
    private void OnGetPacksInfo(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplyGetPacksInfo reply = msg as ReplyGetPacksInfo;
        GetPacksInfoReply callback = (GetPacksInfoReply)param;
        if (callback == null)
            return;
        if (reply == null)
            callback(res, -1, 0, 0, null, null);
        else
        {
            FixPacksInfo(reply);
            callback(res, reply.nRet, reply.stage_id, reply.packs_distance, reply.rank_data, null);
        }
    }
    #endregion

    /// <summary>
    /// The list itself travels as param so a failed report can log how many items were not
    /// reported.
    /// </summary>
    public void SendUsedItem(List<InGameEffectData> used_items_list)
    {
        RequestSendUsedItems req = new RequestSendUsedItems();
        req.UsedEffectItems = used_items_list;
        CallCenter.Instance.SendRequest(req, OnSendUsedItemReply, used_items_list);
    }

    // 用掉的道具: 成功后道具数量以服务器为准, 失败时记下没上报的道具
    private void OnSendUsedItemReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplySendUsedItem reply = msg as ReplySendUsedItem;
        // On success the prop module is marked expired; on failure only a warning with the item
        // count is logged and nothing is resent.
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            CallCenter.Instance.GetModule<IProp>().ForceExpired();
        else
            Debug.LogWarning("used items not reported: " + ((List<InGameEffectData>)param).Count);
    }

}

/// <summary>
/// Entry for a main adventure start: EnterGame calls StartAdventure with OnStartAdvResult as
/// callback, and the module writes new stamina and money into its old fields.
/// </summary>
public class StartAdventureEnterGame : EnterGameBase
{
    /// <summary>
    /// Success action, run once per entry through OnStartAdvResult; the argument is not used.
    /// </summary>
    static BtnClickCallBack cb = delegate(object par)
    {

        // The flag is set to 1 first, so the loader call right after it is always enabled.
        Game.TEMP_CHALLENGE_CAHE = 1;
        Game.Instance.ResourceLoader.EnableBackgroundLoader(Game.TEMP_CHALLENGE_CAHE == 1);
    };

    public GameModeType type;
    /// <summary>
    /// Starts empty, while partners and cost_list stay null unless the caller sets them.
    /// </summary>
    public List<int> start_items = new List<int>();
    public List<long> partners;
    public List<StartAdventureCostInfo> cost_list;
    public int request_id = 0;
    /// <summary>
    /// oldStamina, oldMoney, oldDiamonds and oldStaminaGrowTime are written by AdventureModule
    /// after a successful start or pre-check.
    /// </summary>
    public int oldStamina;
    public int oldMoney;
    public int oldDiamonds;
    public long oldStaminaGrowTime;
    public int stage_index;
    public int adventure_id;       ///< 架构修改 1.9 需要添加副本id作为参数，其他模式
    /// <summary>
    /// Failure action: ClearLoadingProgress turns a 1 into 0 and leaves other values, so the loader
    /// test that follows is false in every case and the background loader is disabled.
    /// </summary>
    static BtnClickCallBack failCb = delegate(object par)
    {
        AdventureModule.ClearLoadingProgress(Game.TEMP_CHALLENGE_CAHE);
        Game.Instance.ResourceLoader.EnableBackgroundLoader(Game.TEMP_CHALLENGE_CAHE == 1);
    };

    public StartAdventureEnterGame()
	{
    }

    /// <summary>
    /// Set by the first successful start; later successes do nothing until OnExitBack clears it.
    /// </summary>
    private bool LoadingDoneLock = false;
    public override void EnterGame()
    {
        // The module calls OnStartAdvResult with the result code, including failures.
        CallCenter.Instance.GetModule<IAdventure>().StartAdventure(this, OnStartAdvResult);
    }


    //进游戏要执行的逻辑
    public void OnStartAdvResult(int ret, StartAdventureEnterGame adventureData, Dictionary<long, AvatarInfo> invitePartnerAvatarInfoList)
    {
        // Failure runs failCb every time, even while the lock is set.
        if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            failCb(ret);
            return;
        }
        if (LoadingDoneLock)
            return;
        LoadingDoneLock = true;
        cb(adventureData);
    }
    // 退出回来 重新设置 timer
    public override void OnExitBack()
    {
        // Clearing the lock lets the next successful start run its success action again.
        LoadingDoneLock = false;
    }
}

/// <summary>
/// Entry for challenging a friend: a pre-check can fill song data, RequestChaFrd sends the
/// challenge, and OnStartAdvResult loads the level with the rival's info.
/// </summary>
public class RequestChaFrdEnterGame : EnterGameBase
{
    /// <summary>
    /// rivalId and difficulty default to -1 until the caller sets them.
    /// </summary>
    public long rivalId = -1;
    public int difficulty = -1;
    public object param = null;
    public long request_id = 0;
    /// <summary>
    /// Overwritten on a successful plain pre-check and again in OnStartAdvResult.
    /// </summary>
    public string songName = "UxuUI5Dj5Es3Xkr9hY61RMP1eJZ8P3PF0ryOqbjakXIk5Eh6e8neTI9NRMASdoL3";
    public int oldStamina;
    public long oldStaminaGrowTime;
    public int song_id;
    public List<long> partners;
    /// <summary>
    /// Passes a null callback, so only this entry's OnStartAdvResult, called by the module, acts on
    /// the reply.
    /// </summary>
    public override void EnterGame()
    {
        CallCenter.Instance.GetModule<IAdventure>().RequestChaFrd(this, null);
    }
    /// <summary>
    /// Guards StartChallengeLevel against a second successful reply until OnExitBack.
    /// </summary>
    private bool LoadingDoneLock = false;

    //进游戏要执行的逻辑
    public void OnStartAdvResult(ChallengeType type, int nRet, int songId, string songName,
        PlayerInfo rivalInfo, int newStamina, BaseUtil.time_t lastRecover,
        RequestChaFrdEnterGame adventureData)
    {
        // Failure or a set lock returns at once; unlike the adventure entry there is no failure
        // action here.
        if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS || LoadingDoneLock)
            return;
        LoadingDoneLock = true;
        song_id = songId;
        this.songName = songName;
        oldStamina = newStamina;
        // Recover time becomes seconds, or 0 when the reply had none.
        oldStaminaGrowTime = lastRecover != null ? lastRecover.ToSeconds() : 0;
        // 挑战的一局: 对手还没有这首歌的存档, 只带对手的信息
        StartChallengeLevel(type, songId, difficulty, new PlayerSaveBuffer { player_info = rivalInfo });
    }

    // 挑战双方的一局: 读这首歌的关卡, 带上对手的存档
    public static void StartChallengeLevel(ChallengeType type, int songId, int difficulty, PlayerSaveBuffer rivalBuffer)
    {
        GameStartInfo info = new GameStartInfo();
        info.LevelID = songId;
        // difficulty is cast straight to GameDiffcult as it stands.
        info.Diffcult = (GameDiffcult)difficulty;
        info.challenge_type = type;
        info.be_challenge_player_buffer = rivalBuffer;
        // The start info is stored in CommonUIInfo before LoadLevel is called on it.
        CommonUIInfo.Instance.GameInfo = info;
        info.LoadLevel();
    }

    /// <summary>
    /// Clearing the lock allows the next successful challenge to load a level.
    /// </summary>
    public override void OnExitBack()
    {
        LoadingDoneLock = false;
    }
}

/// <summary>
/// Entry for answering a challenge; on success its cb sets the challenge cache flag like the
/// adventure entry, then the level loads with the challenger's save data.
/// </summary>
public class RequestAcceptChaFrdEnterGame : EnterGameBase
{
    /// <summary>
    /// Sets the cache flag to 1 and thus enables the background loader; the argument is ignored.
    /// </summary>
    static BtnClickCallBack cb = delegate(object par)
    {

        Game.TEMP_CHALLENGE_CAHE = 1;
        Game.Instance.ResourceLoader.EnableBackgroundLoader(Game.TEMP_CHALLENGE_CAHE == 1);
    };
    /// <summary>
    /// rivalId defaults to 0 here, unlike the -1 of the challenge entry.
    /// </summary>
    public long rivalId = 0;
    public int difficulty = -1;
    public object param = null;
    public int request_id = 0;
    private bool LoadingDoneLock = false;
    /// <summary>
    /// Null callback: the module calls OnStartAdvResult directly on success.
    /// </summary>
    public override void EnterGame()
    {
        CallCenter.Instance.GetModule<IAdventure>().RequestAcceptChaFrd(this, null);
    }


    //进游戏要执行的逻辑
    public void OnStartAdvResult(ChallengeType type, int nRet, int songId,
        PlayerInfo rivalInfo, byte[] buffer,
        int difficulty, string song_name, RequestAcceptChaFrdEnterGame adventureData)
    {
        // Failure or a set lock returns at once with no failure action.
        if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS || LoadingDoneLock)
            return;
        LoadingDoneLock = true;
        this.difficulty = difficulty;
        // cb runs before loading so the loader is enabled when StartChallengeLevel starts; buffer
        // is then deserialized as a PlayerSaveBuffer with BaseUtil.ProtoBufSerializer for the
        // rival side.
        cb(adventureData);
        // 应答的一局: 挑战者的存档由服务器转来
        RequestChaFrdEnterGame.StartChallengeLevel(type, songId, difficulty, (PlayerSaveBuffer)BaseUtil.ProtoBufSerializer.Deserialize(typeof(PlayerSaveBuffer), buffer));
    }

    /// <summary>
    /// Clearing the lock allows another answer to load a level.
    /// </summary>
    public override void OnExitBack()
    {
        LoadingDoneLock = false;
    }
}

/// <summary>
/// Entry for a world match: EnterGame calls RequestStartWorldMatch, and success loads the level
/// held in CommonUIInfo.Instance.GameInfo.
/// </summary>
public class WorldMatchEnterGame : EnterGameBase
{
    /// <summary>
    /// Same failure action as the adventure entry: the background loader ends up disabled.
    /// </summary>
    static BtnClickCallBack failCb = delegate(object par)
    {
        AdventureModule.ClearLoadingProgress(Game.TEMP_CHALLENGE_CAHE);
        Game.Instance.ResourceLoader.EnableBackgroundLoader(Game.TEMP_CHALLENGE_CAHE == 1);
    };

    public int difficulty;
    public int RewardType;
    public List<long> partners;

    /// <summary>
    /// The start needs CommonUIInfo.Instance.GameInfo set beforehand, because success calls
    /// LoadLevel on it.
    /// </summary>
    public override void EnterGame()
    {
        CallCenter.Instance.GetModule<IAdventure>().RequestStartWorldMatch(this, OnStartWorldMatchResult);
    }
    /// <summary>
    /// Guards LoadLevel against a second successful reply until OnExitBack.
    /// </summary>
    private bool LoadingDoneLock = false;

    /// <summary>
    /// Failure runs failCb even while the lock is set; success loads the level once per entry.
    /// </summary>
    public void OnStartWorldMatchResult(int nRet, ReplyStartWorldMatchResult result)
    {
        if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            failCb(nRet);
            return;
        }
        if (LoadingDoneLock)
            return;
        LoadingDoneLock = true;
        // 报名费已收: 读配到的关卡
        CommonUIInfo.Instance.GameInfo.LoadLevel();
    }

    /// <summary>
    /// Clearing the lock allows the next successful start to load again.
    /// </summary>
    public override void OnExitBack()
    {
        LoadingDoneLock = false;
    }

}

/// <summary>
/// Single-argument callback used for the entries' static success and failure actions.
/// </summary>
public delegate void BtnClickCallBack(object param);

/// <summary>
/// StartChallengeLevel stores it in GameStartInfo.challenge_type; OnRequestChaFrdResult passes
/// SendChallenge and OnRequestAcceptChaFrdResult passes RespondChallenge.
/// </summary>
public enum ChallengeType
{
    None,               // 不是挑战
    SendChallenge,      // 向好友发起挑战: 结果作为挑战发出
    RespondChallenge,   // 应答好友的挑战
}
