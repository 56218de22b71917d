// 世界大赛对战结果: 当前展示的结果, 向服务器取结果与订单号, 上报结果
public class WorldMatchResultModule : GameModule, IWorldMatchResult
{
    public override void UpdateModule() { }

    public OnWorldVSReturnCallback CallBackReturn { get; private set; }
    public OnRefreshUICallback CbFreshUI { get; set; }
    public VersusResultDataInfo VSResult { get; private set; }
    public bool IsMatchMode { get; private set; }
    public int ResultState { get; set; }
    public bool IsVideoMode { get; private set; }

    /// <summary>
    /// Sets the return callback, result and match mode together; ClearData later drops the
    /// callbacks and result but leaves the mode flags and ResultState as they are.
    /// </summary>
    public void SetVSData(OnWorldVSReturnCallback callback, VersusResultDataInfo result, bool bMatchMode)
    {
        CallBackReturn = callback;
        VSResult = result;
        IsMatchMode = bMatchMode;
    }

    public void SendWorldVSResult(WorldVSResultReply callback, WorldVSResultDataToServer data)
    {
        RequestSendWorldVSResult req = new RequestSendWorldVSResult();
        req.result = data;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType result, ReplyMessage msg, object p)
        {
            ReplyWorldVSResultReply reply = msg as ReplyWorldVSResultReply;
            // The shown result changes only when the reply carries data, and callback still gets
            // the raw reply, which may be null.
            if (reply != null && reply.world_vs_data != null)
                VSResult = reply.world_vs_data;
            if (callback != null)
                callback(result, reply);
        }, null);
    }

    public void SetVideoMode(bool bVideoMode)
    {
        IsVideoMode = bVideoMode;
    }

    public void ClearData()
    {
        VSResult = null;
        CallBackReturn = null;
        CbFreshUI = null;
    }

    // 取到的结果成为当前展示的结果
    public void GetVSResultFromServer(long versusId, long orderSequence, OnReceiveVersusResultFromServer callback, object param)
    {
        // Goes through the IWorldMatch module's request; data that comes back becomes the shown
        // result before everything is passed on.
        CallCenter.Instance.GetModule<IWorldMatch>().GetVersusResultFromServer(versusId, delegate(CallCenter.ResultType result, int errorCode, VersusResultDataInfo data, object p)
        {
            if (data != null)
                VSResult = data;
            if (callback != null)
                callback(result, errorCode, data, p);
        }, param);
    }

    public void GetOrderSequenceFromServer(OnGetOrderSequenceCallback callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), delegate(CallCenter.ResultType result, ReplyMessage msg, object p)
        {
            ReplyOrderSequenceResult reply = msg as ReplyOrderSequenceResult;
            // Without a usable reply the callback gets -1 and order number 0; the ResultType is
            // not passed on.
            if (callback != null)
                callback(reply != null ? reply.nRet : -1, reply != null ? reply.orderSequence : 0);
        }, param);
    }
}
