/*
 * Big horn module whose requests all travel through CallCenter.SendRequest. When no reply arrives,
 * callbacks get MOBILE_FAILED instead of a server code. One list holds trumpets from both the
 * lock-screen fetch and server pushes, and mLastTrumpetTime follows the last appended create_time
 * so each fetch asks only for newer ones. HornNum changes only on successful count or send
 * replies.
 */
using System.Collections.Generic;
using BaseUtil;

// 大喇叭: 喇叭个数, 发喇叭, 系统公告, 锁屏喇叭列表
public class BigHornModule : GameModule, IBigHorn
{
    /// <summary>
    /// Only ever appended to. Callers receive this same list object, not a copy.
    /// </summary>
    private List<ServerPushTrumpetBroadcast> mBigHornMsgList = new List<ServerPushTrumpetBroadcast>();
    /// <summary>
    /// Sent as last_trumpet_time, so its first value is a default-constructed time_t.
    /// </summary>
    private time_t mLastTrumpetTime = new time_t();

    /// <summary>
    /// No per-frame work; everything happens in request and push callbacks.
    /// </summary>
    public override void UpdateModule() { }

    public int HornNum { get; set; }
    public float HornSubWindowScrollValue { get; set; }
    public bool IsRegistedMessage { get; set; }
    public bool IsClickedBigHornButton { get; set; }
    public HandleBigHornMessageCallback HandleBigHornMessage { get; set; }

    public List<ServerPushTrumpetBroadcast> GetBigHornMsgList()
    {
        return mBigHornMsgList;
    }

    public void GetHornNum(GetHornNumCallback callback)
    {
        CallCenter.Instance.SendRequest(new RequestTrumpetRequest(), delegate(CallCenter.ResultType res, ReplyMessage msg, object param)
        {
            ReplyTrumpetReply reply = msg as ReplyTrumpetReply;
            // On failure HornNum keeps its old value, and the callback reports that old value.
            if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
                HornNum = reply.trumpet_cout;
            if (callback != null)
                callback(reply != null ? reply.nRet : (int)MOBILE_SERVER_RESULT.MOBILE_FAILED, HornNum);
        }, null);
    }

    public void SendHornMessage(string text, SendHornMessageCallback callback)
    {
        RequestSendTrumpetRequest req = new RequestSendTrumpetRequest();
        req.text = text;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object param)
        {
            ReplySendTrumpetReply reply = msg as ReplySendTrumpetReply;
            // The button flag is set only after a successful send, together with the new count.
            if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                HornNum = reply.trumpet_cout;
                IsClickedBigHornButton = true;
            }
            if (callback != null)
                callback(reply != null ? reply.nRet : (int)MOBILE_SERVER_RESULT.MOBILE_FAILED, HornNum);
        }, null);
    }

    public void GetSystemNotice(GetSystemNoticeCallback callback)
    {
        CallCenter.Instance.SendRequest(new RequestGetSystemNoticeRequest(), delegate(CallCenter.ResultType res, ReplyMessage msg, object param)
        {
            ReplyGetSystemNoticeReply reply = msg as ReplyGetSystemNoticeReply;
            if (callback != null)
                callback(reply != null ? reply.nRet : (int)MOBILE_SERVER_RESULT.MOBILE_FAILED, reply != null ? reply.lampInfoList : null);
        }, null);
    }

    // 只取上次之后新建的喇叭, 加到已有的列表后面
    public void GetLockScreenTrumpetList(GetLockScreenTrumpetListCallback callback)
    {
        RequestFetchLockScreenTrumpet req = new RequestFetchLockScreenTrumpet();
        req.last_trumpet_time = mLastTrumpetTime;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object param)
        {
            ReplyFetchLockScreenTrumpet reply = msg as ReplyFetchLockScreenTrumpet;
            if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                // On success trumpet_list must be non-null. Each entry is wrapped as a push
                // message so both sources share one list type. The last entry in reply order sets
                // mLastTrumpetTime.
                foreach (TrumpetBroadcastContent content in reply.trumpet_list)
                {
                    ServerPushTrumpetBroadcast item = new ServerPushTrumpetBroadcast();
                    item.msg = content;
                    mBigHornMsgList.Add(item);
                    mLastTrumpetTime = content.create_time;
                }
            }
            if (callback != null)
                callback(reply != null ? reply.nRet : (int)MOBILE_SERVER_RESULT.MOBILE_FAILED, mBigHornMsgList);
        }, null);
    }

    // 服务器推送的新喇叭: 加到列表, 交给喇叭窗口
    public void RegisterMessageHandler()
    {
        IsRegistedMessage = true;
        CallCenter.Instance.RegisterPushHandler((int)MessageDef.ServerPush_TrumpetBroadcast, delegate(ServerPushMessage msg)
        {
            // The cast assumes this message id always carries a ServerPushTrumpetBroadcast.
            // HandleBigHornMessage receives the whole list, not just the new entry.
            ServerPushTrumpetBroadcast horn = (ServerPushTrumpetBroadcast)msg;
            mBigHornMsgList.Add(horn);
            mLastTrumpetTime = horn.msg.create_time;
            if (HandleBigHornMessage != null)
                HandleBigHornMessage(mBigHornMsgList);
        });
    }
}
