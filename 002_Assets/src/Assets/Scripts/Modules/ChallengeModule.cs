/*
 * Sends the challenge requests through CallCenter, each with a private reply handler. On
 * MOBILE_SUCCESS the handler stores what it needs in this module, then calls the caller's callback
 * whether or not the request worked. The list and read requests pack the callback, the caller's
 * param and, for reads, the message id into an object array passed as the request param. The
 * handler unpacks that array by position. The two result requests pass the callback itself as the
 * param. Successful game-result and respond-result replies also hand refresh_gold to
 * PropModule.UpdateCharMoney, with -1 as the second argument.
 */
using System.Collections.Generic;

// 盲点挑战: 挑战消息列表, 已读, 挑战结果与应答挑战的结果
public class ChallengeModule : GameModule, IChallenge
{
    // 请求超时或失败时交给回调的结果码
    private const int FailedCode = (int)MOBILE_SERVER_RESULT.MOBILE_FAILED;

    /// <summary>
    /// Does nothing each frame; state changes only happen in the reply handlers below.
    /// </summary>
    public override void UpdateModule() { }

    /// <summary>
    /// Replaced as a whole on each successful list reply. A failed reply leaves the previous list
    /// here, or null if no list ever loaded.
    /// </summary>
    public MyChallengeMsgResult MyChallengeMsg { get; set; }

    public ReplayChallengeGameResultReply ChallengeGameResultReply { get; private set; }

    public ReplayRespondChallengeResultReply RespondChallengeResultReply { get; private set; }

    public MyChallengeMsgUIInf RivalMsgData { get; set; }

    /// <summary>
    /// Holds the id echoed back by the server on each successful read. Duplicates are not filtered,
    /// so reading the same message twice adds its id twice.
    /// </summary>
    public List<long> ReadedMsgIds { get; set; } = new List<long>();

    public bool ChallengeInfoShow { get; set; }

    // 被挑战者是否为平台好友, 以挑战结果的回复为准
    public bool IsPlatformFrd { get { return ChallengeGameResultReply != null && ChallengeGameResultReply.is_platform_frd; } }

    public void GetMyChallengeMessageList(OnRecvMyChallengeMessageListCallback callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestMyChallengeMsgList(), OnMyChallengeMessageList, new object[] { callback, param });
    }

    private void OnMyChallengeMessageList(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        // The array layout matches GetMyChallengeMessageList: [0] is the callback and [1] is the
        // caller's param.
        object[] args = (object[])param;
        OnRecvMyChallengeMessageListCallback callback = (OnRecvMyChallengeMessageListCallback)args[0];
        // Gives null when no message came back or it is of another type, as on a timeout.
        ReplyMyChallengeMsgList reply = msg as ReplyMyChallengeMsgList;
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MyChallengeMsg = new MyChallengeMsgResult();
            MyChallengeMsg.mChallengeMsgInfos = new List<MyChallengeMsgUIInf>();
            // Wraps each server message in a UI info object and keeps the server's order.
            foreach (MyChallengeMsg m in reply.itemList)
                MyChallengeMsg.mChallengeMsgInfos.Add(new MyChallengeMsgUIInf(m));
            MyChallengeMsg.mSongNameToday = reply.songNameToday;
        }
        if (callback != null)
            callback(res, reply != null ? reply.nRet : FailedCode, MyChallengeMsg, args[1]);
    }

    public void ReadChallengeMessage(long challengeMsgId, OnRecvChallengeMessageReadedCallback callback, object param)
    {
        RequestReadChallengeMsg req = new RequestReadChallengeMsg();
        req.ChallengeMsgId = challengeMsgId;
        // The third element is boxed as a long, and the handler unboxes it with (long), so it must
        // stay a long.
        CallCenter.Instance.SendRequest(req, OnChallengeMessageReaded, new object[] { callback, param, challengeMsgId });
    }

    private void OnChallengeMessageReaded(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnRecvChallengeMessageReadedCallback callback = (OnRecvChallengeMessageReadedCallback)args[0];
        ReplyReadChallengeMsg reply = msg as ReplyReadChallengeMsg;
        // Records reply.ChallengeMsgId, not the id that was sent.
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            ReadedMsgIds.Add(reply.ChallengeMsgId);
        if (callback != null)
            callback(res, reply != null ? reply.nRet : FailedCode, (long)args[2], args[1]);
    }

    public void SendChallengeGameResult(ChallengeGameResultReply callback, ChallengeGameResultDataToServer data)
    {
        RequestSendChallengeGameResult req = new RequestSendChallengeGameResult();
        req.result = data;
        // The callback delegate itself travels as the request param and is cast back in
        // OnChallengeGameResult.
        CallCenter.Instance.SendRequest(req, OnChallengeGameResult, callback);
    }

    private void OnChallengeGameResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplayChallengeGameResultReply reply = msg as ReplayChallengeGameResultReply;
        // These replies report success in a field named result rather than nRet.
        if (reply != null && reply.result == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            ChallengeGameResultReply = reply;
            PropModule.UpdateCharMoney(reply.refresh_gold, -1);
        }
        ChallengeGameResultReply callback = (ChallengeGameResultReply)param;
        if (callback != null)
            callback(res, reply);
    }

    public void SendRespondChallengeResult(RespondChallengeResultReply callback, RespondChallengeResultDataToServer data)
    {
        RequestSendRespondChallengeResult req = new RequestSendRespondChallengeResult();
        req.result = data;
        CallCenter.Instance.SendRequest(req, OnRespondChallengeResult, callback);
    }

    private void OnRespondChallengeResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplayRespondChallengeResultReply reply = msg as ReplayRespondChallengeResultReply;
        if (reply != null && reply.result == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            RespondChallengeResultReply = reply;
            PropModule.UpdateCharMoney(reply.refresh_gold, -1);
        }
        RespondChallengeResultReply callback = (RespondChallengeResultReply)param;
        // With no callback there is nothing left to do; the stored reply and the money update have
        // already happened.
        if (callback == null)
            return;
        if (reply == null)
            callback(FailedCode, null, false, 0, 0, 0, null);
        else
            callback(reply.result, reply.level_up_data, reply.is_new_record, reply.frind_point, reply.gold, reply.exp, reply);
    }
}
