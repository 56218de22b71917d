// Stand-in for the game's server (the real one can't be had): a console program on loopback that decodes
// the client's requests with the game's own message classes and encoder and answers each with its paired
// reply, from accounts it keeps in memory for its lifetime. Start: GameServer <port> (0 = any free port).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public partial class GameServer
{
    public delegate ReplyMessage Handler(Session session, RequestMessage request);

    // 一个连接: 登录后对应一个账号
    public class Session
    {
        public long SessionId;
        public Account Account;
        public TcpClient Client;
    }

    private readonly Dictionary<Type, Handler> mHandlers = new Dictionary<Type, Handler>();
    private readonly object mLock = new object();
    private TcpListener mListener;
    private readonly List<TcpClient> mClients = new List<TcpClient>();
    private readonly List<Session> mSessions = new List<Session>();
    private long mNextSessionId = 1000;

    public int Port { get; private set; }

    // 测试可以设置: 请求到达时先返回的错误码(按请求类型)
    public readonly Dictionary<Type, int> ForcedErrors = new Dictionary<Type, int>();

    public GameServer()
    {
        MessageRegister.RegisterEvents();
        LoadData();
        RegisterLogin();
        RegisterModules1();
        RegisterModules2();
        RegisterSwitch();
        RegisterWorldMatch();
        RegisterGameRound();
        RegisterDialogs();
        RegisterLover();
    }

    public void On<T>(Func<Session, T, ReplyMessage> handler) where T : RequestMessage
    {
        mHandlers[typeof(T)] = delegate(Session s, RequestMessage r) { return handler(s, (T)r); };
    }

    public void Start(int port)
    {
        mListener = new TcpListener(IPAddress.Loopback, port);
        mListener.Start();
        Port = ((IPEndPoint)mListener.LocalEndpoint).Port;
        Thread t = new Thread(AcceptLoop);
        t.IsBackground = true;
        t.Start();
    }

    public void Stop()
    {
        mListener.Stop();
        lock (mClients)
        {
            foreach (TcpClient c in mClients)
                c.Close();
            mClients.Clear();
        }
    }

    private void AcceptLoop()
    {
        try
        {
            while (true)
            {
                TcpClient client = mListener.AcceptTcpClient();
                lock (mClients)
                    mClients.Add(client);
                Thread t = new Thread(delegate() { Serve(client); });
                t.IsBackground = true;
                t.Start();
            }
        }
        catch (Exception)
        {
            // 监听已停止
        }
    }

    private void Serve(TcpClient client)
    {
        Session session = new Session { Client = client };
        lock (mLock)
            mSessions.Add(session);
        NetworkStreamReader reader = new NetworkStreamReader(client.GetStream());
        try
        {
            while (true)
            {
                int msgId, seq;
                byte[] body = reader.ReadFrame(out msgId, out seq);
                Type type = MessageRegister.GetMessageType(msgId);
                if (type == null || !typeof(RequestMessage).IsAssignableFrom(type))
                {
                    Console.WriteLine("unknown message " + msgId + ", not answered");
                    continue;
                }
                RequestMessage request = (RequestMessage)BaseUtil.ProtoBufSerializer.Deserialize(type, body);
                ReplyMessage reply;
                lock (mLock)
                {
                    Handler handler;
                    if (!mHandlers.TryGetValue(type, out handler))
                    {
                        Console.WriteLine(type.Name + ": no handler, not answered");
                        continue;
                    }
                    // 登录前的请求 (登录本身除外) 回会话错误; 设置了错误码的请求不经处理直接回错误
                    int error;
                    if (session.Account == null && type != typeof(EventMobileLogin))
                        error = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
                    else
                        ForcedErrors.TryGetValue(type, out error);
                    if (error == 0)
                        reply = handler(session, request);
                    else
                    {
                        reply = (ReplyMessage)Activator.CreateInstance(MessageRegister.GetMessageType(msgId + 1));
                        SetError(reply, error);
                    }
                }
                if (reply != null)
                    Send(session, msgId + 1, seq, reply);
            }
        }
        catch (Exception)
        {
            lock (mLock)
                mSessions.Remove(session);
            client.Close();
        }
    }

    // 回复 (带请求的序号) 或推送 (序号 0) 写到会话的连接
    public void Send(Session session, int msgId, int seq, ReplyMessage msg)
    {
        byte[] body = BaseUtil.ProtoBufSerializer.Serialize(msg);
        byte[] frame = new byte[NetConnection.HeaderSize + body.Length];
        BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
        BitConverter.GetBytes(msgId).CopyTo(frame, 4);
        BitConverter.GetBytes(seq).CopyTo(frame, 8);
        body.CopyTo(frame, NetConnection.HeaderSize);
        lock (session.Client)
            session.Client.GetStream().Write(frame, 0, frame.Length);
    }

    // 回复的结果码是它的第一个 int 字段 (nRet / Ret / Result ...)
    private static void SetError(ReplyMessage reply, int error)
    {
        foreach (System.Reflection.FieldInfo fi in reply.GetType().GetFields())
        {
            if (fi.FieldType == typeof(int))
            {
                fi.SetValue(reply, error);
                return;
            }
        }
    }

    private class NetworkStreamReader
    {
        private readonly NetworkStream mStream;

        public NetworkStreamReader(NetworkStream stream)
        {
            mStream = stream;
        }

        public byte[] ReadFrame(out int msgId, out int seq)
        {
            byte[] header = Read(NetConnection.HeaderSize);
            msgId = BitConverter.ToInt32(header, 4);
            seq = BitConverter.ToInt32(header, 8);
            return Read(BitConverter.ToInt32(header, 0));
        }

        private byte[] Read(int len)
        {
            byte[] buf = new byte[len];
            int read = 0;
            while (read < len)
            {
                int n = mStream.Read(buf, read, len - read);
                if (n <= 0)
                    throw new InvalidOperationException("closed");
                read += n;
            }
            return buf;
        }
    }

    public static void Main(string[] args)
    {
        GameServer server = new GameServer();
        server.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
        Console.WriteLine("game server stand-in listening on 127.0.0.1:" + server.Port);
        Thread.Sleep(Timeout.Infinite);
    }
}
