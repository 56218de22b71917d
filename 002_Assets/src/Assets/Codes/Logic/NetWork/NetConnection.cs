/*
 * Runs a framed TCP client. Connect starts a background thread that connects and then reads frames
 * until a read fails, turning each frame and the connect or close outcome into an Event on a
 * locked queue. The calling thread writes frames with Send and drains the events in arrival order
 * with Poll.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

// 与游戏服务器的 TCP 连接. 每个消息一帧:
//   int32 体长度 | int32 消息号(MessageDef) | int32 请求序号 | 消息体(ProtoBuf 编码)  (小端)
// 收到的帧和连接状态由后台线程放入队列, 由调用 Poll 的线程取出
public class NetConnection
{
    /// <summary>
    /// Three int32 fields: length at 0, message id at 4, sequence at 8.
    /// </summary>
    public const int HeaderSize = 12;

    public enum ConnState
    {
        None,
        Connecting,
        Connected,
        Closed,
    }

    public enum EventType
    {
        Connected,
        ConnectFailed,
        Message,
        Closed,
    }

    public struct Event
    {
        public EventType type;
        public int msgId;
        public int seq;
        public byte[] body;
    }

    private TcpClient mClient;
    private NetworkStream mStream;
    private readonly Queue<Event> mEvents = new Queue<Event>();
    private readonly object mSendLock = new object();
    /// <summary>
    /// Written by the reader thread and read by callers, hence volatile.
    /// </summary>
    private volatile ConnState mState = ConnState.None;

    public ConnState State
    {
        get { return mState; }
    }

    public void Connect(string ip, int port)
    {
        // Set before the thread starts, so State reads Connecting right after this call.
        mState = ConnState.Connecting;
        Thread t = new Thread(delegate()
        {
            try
            {
                mClient = new TcpClient();
                mClient.NoDelay = true;
                mClient.Connect(ip, port);
                mStream = mClient.GetStream();
                mState = ConnState.Connected;
                Push(new Event { type = EventType.Connected });
                // Blocks until a read fails; the loop has no normal exit, so the thread ends
                // through the catch.
                ReadLoop();
            }
            catch (Exception)
            {
                // Tells a failed connect from a lost link by the state seen when the exception
                // arrives.
                bool wasConnected = mState == ConnState.Connected;
                mState = ConnState.Closed;
                Push(new Event { type = wasConnected ? EventType.Closed : EventType.ConnectFailed });
            }
        });
        t.IsBackground = true;
        t.Start();
    }

    private void ReadLoop()
    {
        byte[] header = new byte[HeaderSize];
        while (true)
        {
            ReadFully(header);
            // Example: a 5-byte body with id 300 and seq 7 arrives as header (5, 300, 7) plus 5
            // bytes, 17 in all. A negative length throws on allocation and ends the loop.
            int len = BitConverter.ToInt32(header, 0);
            byte[] body = new byte[len];
            ReadFully(body);
            Push(new Event
            {
                type = EventType.Message,
                msgId = BitConverter.ToInt32(header, 4),
                seq = BitConverter.ToInt32(header, 8),
                body = body,
            });
        }
    }

    private void ReadFully(byte[] buf)
    {
        int read = 0;
        while (read < buf.Length)
        {
            // Read may return fewer bytes than asked, so loop until full; 0 means the peer closed.
            int n = mStream.Read(buf, read, buf.Length - read);
            if (n <= 0)
                throw new InvalidOperationException("connection closed");
            read += n;
        }
    }

    private void Push(Event ev)
    {
        lock (mEvents)
        {
            mEvents.Enqueue(ev);
        }
    }

    /// <summary>
    /// Never blocks: when the queue is empty it returns false with a default Event.
    /// </summary>
    public bool Poll(out Event ev)
    {
        lock (mEvents)
        {
            if (mEvents.Count > 0)
            {
                ev = mEvents.Dequeue();
                return true;
            }
        }
        ev = new Event();
        return false;
    }

    // 发送一帧; 连接不可用时返回 false
    public bool Send(int msgId, int seq, byte[] body)
    {
        if (mState != ConnState.Connected)
            return false;
        byte[] frame = new byte[HeaderSize + body.Length];
        BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
        BitConverter.GetBytes(msgId).CopyTo(frame, 4);
        BitConverter.GetBytes(seq).CopyTo(frame, 8);
        body.CopyTo(frame, HeaderSize);
        try
        {
            // Serializes writers so frames from two threads never interleave on the stream.
            lock (mSendLock)
            {
                mStream.Write(frame, 0, frame.Length);
            }
            return true;
        }
        catch (Exception)
        {
            // A failed write returns false but leaves State as Connected.
            return false;
        }
    }

    public void Close()
    {
        // Set first so Send refuses new frames; closing the client also makes a blocked read fail,
        // which ends the reader thread.
        mState = ConnState.Closed;
        try
        {
            if (mClient != null)
                mClient.Close();
        }
        catch (Exception)
        {
        }
    }
}
