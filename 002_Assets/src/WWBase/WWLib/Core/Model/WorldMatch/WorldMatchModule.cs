/*
 * Holds world match state filled by CallCenter requests: the match type info, the round list, the
 * latest versus list, and the ids of finished matches. GetVersusList stores each list and adds
 * each finished id once. GetVersusResultById and RemoveResultItemById then check and trim that
 * set. Each request replaces its stored data only when a usable reply comes back, then calls its
 * callback when one was given.
 */
using System.Collections.Generic;

// 世界大赛: 赛事类型/赛段信息, 对战列表与单场对战结果
public class WorldMatchModule : GameModule, IWorldMatch
{
    private ReplyWorldMatchTypeResultMsg mTypeInfo;
    private List<WorldMatchInfoData> mRoundList = new List<WorldMatchInfoData>();
    /// <summary>
    /// Starts with an empty id list, so lookups and removals work before any versus list has
    /// arrived.
    /// </summary>
    private VersusResultList mResults = new VersusResultList { versusResultIdsInfos = new List<long>() };

    public override void UpdateModule() { }

    public VersusListUIResult MyVersusListInfosMsg { get; set; }

    public VersusResultList MyVersusResultsMsg
    {
        get { return mResults; }
    }

    public long GetVersusResultById(long versusId)
    {
        // Returns the id itself when it is known and 0 otherwise, so 0 means not found.
        return mResults.versusResultIdsInfos.Contains(versusId) ? versusId : 0;
    }

    public void RemoveListItemById(long versusId)
    {
        // Removes every entry with that id, and does nothing before the first list arrives.
        if (MyVersusListInfosMsg != null)
            MyVersusListInfosMsg.mVersusListItems.RemoveAll(v => v.VersusId == versusId);
    }

    public void RemoveResultItemById(long versusId)
    {
        // Removes only the first occurrence, and an unknown id is ignored.
        mResults.versusResultIdsInfos.Remove(versusId);
    }

    // 对战列表: 已结束的对战记入结果列表
    public void GetVersusList(OnRecvVersusListInfosCallback callback, object param)
    {
        CallCenter.Instance.GetVersusInfoList(delegate(CallCenter.ResultType result, int errorCode, VersusListUIResult list, object p)
        {
            if (list != null)
            {
                MyVersusListInfosMsg = list;
                foreach (VersusListItemUIInf v in list.mVersusListItems)
                {
                    // Any nonzero IsFinished counts as finished; the Contains check keeps the ids
                    // unique, so fetching the same list twice adds nothing new.
                    if (v.IsFinished != 0 && !mResults.versusResultIdsInfos.Contains(v.VersusId))
                        mResults.versusResultIdsInfos.Add(v.VersusId);
                }
            }
            // The callback still runs when the list is null, getting the raw result and error
            // code.
            if (callback != null)
                callback(result, errorCode, list, p);
        }, param);
    }

    public void GetVersusResultFromServer(long versusId, OnReceiveVersusResultFromServer callback, object param)
    {
        RequestGetVersusResultMsg req = new RequestGetVersusResultMsg();
        req.versusId = versusId;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType result, ReplyMessage msg, object p)
        {
            ReplyVersusResultResultMsg reply = msg as ReplyVersusResultResultMsg;
            // Without a usable reply the callback gets -1 and a null result, along with the
            // original ResultType.
            if (callback != null)
                callback(result, reply != null ? reply.Ret : -1, reply != null ? reply.versusResult : null, p);
        }, param);
    }

    public void RequstWorldMatchTypeInfo(OnRequestWorldMatchTypeInfoCallBack cb)
    {
        CallCenter.Instance.SendRequest(new RequestGetWorldMatchTypeInfoMsg(), delegate(CallCenter.ResultType result, ReplyMessage msg, object p)
        {
            // A direct cast, so a non-null reply of another type throws instead of being skipped.
            if (msg != null)
                mTypeInfo = (ReplyWorldMatchTypeResultMsg)msg;
            if (cb != null)
                cb();
        }, null);
    }

    public ReplyWorldMatchTypeResultMsg GetWorldMatchTypeInfo()
    {
        return mTypeInfo;
    }

    public void ForceRefreshWorldTypeInfo()
    {
        // Fetches again with no callback; the stored info changes only when the reply arrives.
        RequstWorldMatchTypeInfo(null);
    }

    public int curDiffType { get; set; }
    public int curRoundId { get; set; }
    public bool checkOldSpecialMatch { get; set; }

    public void RequestWorldRoundInfoList(OnRequestWorldMatchRoundInfosCallBack cb)
    {
        CallCenter.Instance.SendRequest(new RequsetGetWorldMatchRoundListInfoMsg(), delegate(CallCenter.ResultType result, ReplyMessage msg, object p)
        {
            ReplyWorldMatchRoundListResultMsg reply = msg as ReplyWorldMatchRoundListResultMsg;
            // The round list is replaced as a whole, and a failed request keeps the previous
            // rounds.
            if (reply != null)
                mRoundList = reply.matchRoundList;
            if (cb != null)
                cb();
        }, null);
    }

    public List<WorldMatchInfoData> GetWorldRoundInfoByType(WorldMatchDiffType type)
    {
        // Compares each stored int difficulty with the enum's number; no match gives an empty
        // list.
        return mRoundList.FindAll(d => d.difficulty == (int)type);
    }

    public WorldMatchInfoData GetWorldMatchInfoDataByRoundId(int id)
    {
        // Returns the first round with that id, or the type's default value when there is none.
        return mRoundList.Find(d => d.id == id);
    }

    public int reallyVslistCount
    {
        // 0 until a versus list has arrived.
        get { return MyVersusListInfosMsg != null ? MyVersusListInfosMsg.mVersusListItems.Count : 0; }
    }
}
