/// <summary>
/// Contract for a single world-match versus result. The read-only CallBackReturn, VSResult and
/// IsMatchMode properties have the same types as SetVSData's three parameters, and IsVideoMode
/// pairs with SetVideoMode. Server requests report back through callbacks.
/// </summary>
public interface IWorldMatchResult
{
    OnWorldVSReturnCallback CallBackReturn { get; }
    OnRefreshUICallback CbFreshUI { get; set; }
    VersusResultDataInfo VSResult { get; }//vsdata
    bool IsMatchMode { get; }

    #region ios check
    int ResultState { get; set; }
    void SetVSData(OnWorldVSReturnCallback callback, VersusResultDataInfo result, bool bMatchMode);
    #endregion

    void SendWorldVSResult(WorldVSResultReply callback, WorldVSResultDataToServer data);

    void SetVideoMode(bool bVideoMode);
    bool IsVideoMode { get; }
    void ClearData();
    void GetVSResultFromServer(long versusId, long orderSequence, OnReceiveVersusResultFromServer callback, object param);
    void GetOrderSequenceFromServer(OnGetOrderSequenceCallback callback, object param);
}

/// <summary>
/// Callback type taken by SendWorldVSResult.
/// </summary>
public delegate void WorldVSResultReply(CallCenter.ResultType result, ReplyWorldVSResultReply reply);
