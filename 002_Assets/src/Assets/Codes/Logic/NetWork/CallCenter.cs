/*
 * Single request hub that matches server replies to callbacks by sequence number. SendRequest
 * gives each message the next seq and records a pending entry with its expected reply id and
 * deadline. Update then drains connection events, finishes matched replies, fails expired or
 * unsent requests, and finally ticks every module. Callbacks therefore run only on the thread that
 * calls Update. Closing or losing the connection fails all pending requests at once, and callbacks
 * queued by Wait run when the last pending request finishes. The constructor registers message
 * types and builds the modules that GetModule searches.
 */
using System;
using System.Collections.Generic;

// 网络请求中心: 发送请求, 按序号把回复交给回调, 回调在调用 Update 的线程上执行
public partial class CallCenter
{
    public enum ResultType
    {
        SUCCEED,
        TIMEOUT,
        TASKFAILED,
    }

    public delegate void ReplyCallback(ResultType result, ReplyMessage msg, object param);

    /// <summary>
    /// One awaited reply, keyed by seq in mPending. failed marks a request whose send never went
    /// out.
    /// </summary>
    private class PendingRequest
    {
        public int seq;
        public int replyId;
        public ReplyCallback callback;
        public object param;
        public DateTime deadline;
        public bool failed;
    }

    private static CallCenter sInstance;
    public static CallCenter Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new CallCenter();
            return sInstance;
        }
    }

    // 等待回复的秒数, 超过则回调 TIMEOUT
    public float RequestTimeout = 10f;

    public event CallbackNv OnConnected;
    public event CallbackNv OnConnectFailed;

    private NetConnection mConnection;
    /// <summary>
    /// Starts at 1 and is shared by requests with and without callbacks, so each sent message gets
    /// the next number.
    /// </summary>
    private int mNextSeq = 1;
    private readonly Dictionary<int, PendingRequest> mPending = new Dictionary<int, PendingRequest>();
    private readonly List<ResultMethod> mWaiters = new List<ResultMethod>();
    private readonly List<GameModule> mModules = new List<GameModule>();

    private CallCenter()
    {
        MessageRegister.RegisterEvents();
        CreateModules();
    }

    public bool IsConnected
    {
        get { return mConnection != null && mConnection.State == NetConnection.ConnState.Connected; }
    }

    public bool IsProcessingRequest
    {
        get { return mPending.Count > 0; }
    }

    public void Connect(string ip, int port)
    {
        // Closing first fails the old connection's pending requests with TASKFAILED before the new
        // connection starts.
        Close();
        mConnection = new NetConnection();
        mConnection.Connect(ip, port);
    }

    public void Close()
    {
        if (mConnection != null)
        {
            mConnection.Close();
            mConnection = null;
        }
        // Runs even when no connection exists, so Close also clears any pending entries that were
        // left.
        FailAll(ResultType.TASKFAILED);
    }

    // 发送请求; 回复 (消息号 = 请求号 + 1) 到达、超时或连接断开时调用 callback; 没有 callback 的请求不等回复
    public void SendRequest(RequestMessage msg, ReplyCallback callback, object param)
    {
        // Uses the explicit MsgId when it is non-zero and the registered id otherwise. The reply
        // must carry reqId + 1, so request 1000 waits for message 1001.
        int reqId = msg.MsgId != 0 ? msg.MsgId : MessageRegister.GetId(msg.GetType());
        if (callback == null)
        {
            if (IsConnected)
                mConnection.Send(reqId, mNextSeq++, BaseUtil.ProtoBufSerializer.Serialize(msg));
            return;
        }
        PendingRequest req = new PendingRequest();
        req.seq = mNextSeq++;
        req.replyId = reqId + 1;
        req.callback = callback;
        req.param = param;
        req.deadline = DateTime.UtcNow.AddSeconds(RequestTimeout);
        mPending[req.seq] = req;
        // A failed send is only marked here. Its TASKFAILED callback runs on the next Update,
        // never from inside SendRequest.
        if (!IsConnected || !mConnection.Send(reqId, req.seq, BaseUtil.ProtoBufSerializer.Serialize(msg)))
            req.failed = true;      // 下次 Update 时回调 TASKFAILED
    }

    // 所有进行中的请求结束后调用 callback
    public void Wait(ResultMethod callback)
    {
        // With nothing pending, the callback runs at once, synchronously.
        if (!IsProcessingRequest)
        {
            if (callback != null)
                callback();
            return;
        }
        mWaiters.Add(callback);
    }

    public void Update()
    {
        if (mConnection != null)
        {
            NetConnection.Event ev;
            // mConnection is rechecked on each pass because HandleEvent sets it to null on a
            // failure or close.
            while (mConnection != null && mConnection.Poll(out ev))
                HandleEvent(ev);
        }

        DateTime now = DateTime.UtcNow;
        List<PendingRequest> expired = null;
        // Expired entries are collected first and removed afterwards, since changing the
        // dictionary while enumerating it would throw.
        foreach (PendingRequest req in mPending.Values)
        {
            if (req.failed || req.deadline <= now)
            {
                if (expired == null)
                    expired = new List<PendingRequest>();
                expired.Add(req);
            }
        }
        if (expired != null)
        {
            foreach (PendingRequest req in expired)
            {
                mPending.Remove(req.seq);
                // A failed send wins over the deadline: a request that is both failed and overdue
                // reports TASKFAILED.
                Finish(req, req.failed ? ResultType.TASKFAILED : ResultType.TIMEOUT, null);
            }
        }

        // Modules are ticked after replies and timeouts, on every Update.
        for (int i = 0; i < mModules.Count; i++)
            mModules[i].UpdateModule();
    }

    private void HandleEvent(NetConnection.Event ev)
    {
        switch (ev.type)
        {
            case NetConnection.EventType.Connected:
                if (OnConnected != null)
                    OnConnected();
                break;
            case NetConnection.EventType.ConnectFailed:
                // Pending requests are not failed here. They end by timeout or when their failed
                // flag is checked in Update.
                mConnection = null;
                if (OnConnectFailed != null)
                    OnConnectFailed();
                break;
            case NetConnection.EventType.Closed:
                mConnection = null;
                FailAll(ResultType.TASKFAILED);
                break;
            case NetConnection.EventType.Message:
                PendingRequest req;
                // A seq that is not pending, because it already timed out or is a server push,
                // goes to HandlePush.
                if (!mPending.TryGetValue(ev.seq, out req))
                {
                    HandlePush(ev);     // 已超时或服务器推送
                    break;
                }
                mPending.Remove(ev.seq);
                ReplyMessage reply = null;
                Type type = MessageRegister.GetMessageType(ev.msgId);
                // A wrong message id or an unregistered type finishes the request as TASKFAILED
                // with a null reply.
                if (ev.msgId == req.replyId && type != null)
                    reply = (ReplyMessage)BaseUtil.ProtoBufSerializer.Deserialize(type, ev.body);
                Finish(req, reply != null ? ResultType.SUCCEED : ResultType.TASKFAILED, reply);
                break;
        }
    }

    private void FailAll(ResultType result)
    {
        // Copied and cleared before any callback runs, so callbacks see nothing pending and new
        // requests they send are not failed in this pass.
        List<PendingRequest> all = new List<PendingRequest>(mPending.Values);
        mPending.Clear();
        foreach (PendingRequest req in all)
            Finish(req, result, null);
    }

    private void Finish(PendingRequest req, ResultType result, ReplyMessage reply)
    {
        if (req.callback != null)
            req.callback(result, reply, req.param);
        // Waiters run only once nothing is pending. The list is copied and cleared first so
        // waiters that call Wait again do not change the list being iterated.
        if (!IsProcessingRequest && mWaiters.Count > 0)
        {
            List<ResultMethod> waiters = new List<ResultMethod>(mWaiters);
            mWaiters.Clear();
            foreach (ResultMethod w in waiters)
            {
                if (w != null)
                    w();
            }
        }
    }

    // 客户端模块: 创建一次, 由 Update 驱动
    private void CreateModules()
    {
        CreateSocialModules();
        CreateRankItemModules();
    }

    // 界面取模块的唯一入口, 按模块的接口取: CallCenter.Instance.GetModule<IMail>()
    public T GetModule<T>() where T : class
    {
        // Linear search in creation order that returns the first module castable to T, or null
        // when none matches.
        foreach (GameModule module in mModules)
        {
            T found = module as T;
            if (found != null)
                return found;
        }
        return null;
    }
}
