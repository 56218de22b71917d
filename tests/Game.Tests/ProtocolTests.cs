using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using BaseUtil;
using Xunit;

[CollectionDefinition("server", DisableParallelization = true)]
public class ServerCollection
{
}

[Collection("server")]
public class ProtocolTests
{
    // 控制台客户端 (Game 程序本身): 第一次登录创建角色并打印, 第二次找到同一个角色
    [Fact]
    public void ConsoleClientCreatesRoleThenFindsIt()
    {
        GameServer server = new GameServer();
        server.Start(0);
        string dir = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(dir, "Data"));
        File.WriteAllText(Path.Combine(dir, "Data", "AuthConfig.txt"),
            "unique_key=777\nnickname=tester\nstrPicUrl=\nserver_ip=127.0.0.1\nserver_port=" + server.Port + "\n");
        try
        {
            string first = RunProgram(dir);
            string second = RunProgram(dir);
            Assert.Matches(@"^\['(\w+)','\1','\1','\1'\],$", first);
            Assert.Equal(first, second);
        }
        finally
        {
            server.Stop();
        }
    }

    static string RunProgram(string dir)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet", "exec \"" + typeof(Program).Assembly.Location + "\"");
        start.WorkingDirectory = dir;
        start.RedirectStandardOutput = true;
        using (Process process = Process.Start(start))
        using (new System.Threading.Timer(_ => process.Kill(), null, 20000, -1))
        {
            try
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    if (line.StartsWith("['"))
                        return line.Trim();
                }
                return null;
            }
            finally
            {
                process.Kill();
            }
        }
    }

    public enum Kind
    {
        A = 1,
        B = 7,
    }

    public class Inner
    {
        [ProtoBuf(Index = 1)]
        public string name;
        [ProtoBuf(Index = 2)]
        public List<int> values;
    }

    public class AllKinds
    {
        [ProtoBuf(Index = 1)]
        public int i;
        [ProtoBuf(Index = 2)]
        public long l;
        [ProtoBuf(Index = 3)]
        public bool b;
        [ProtoBuf(Index = 4)]
        public float f;
        [ProtoBuf(Index = 5)]
        public string s;
        [ProtoBuf(Index = 6)]
        public byte[] bytes;
        [ProtoBuf(Index = 7)]
        public time_t t;
        [ProtoBuf(Index = 8)]
        public Kind e;
        [ProtoBuf(Index = 9)]
        public Inner inner;
        [ProtoBuf(Index = 10)]
        public List<Inner> inners = new List<Inner> { new Inner() };
        [ProtoBuf(Index = 11)]
        public List<List<int>> nested;
        [ProtoBuf(Index = 12)]
        public Dictionary<long, Inner> map;
        [ProtoBuf(Index = 0x10)]
        public List<string> strings;
    }

    [Fact]
    public void EncoderRoundTripsEveryFieldKind()
    {
        AllKinds msg = new AllKinds
        {
            i = -5,
            l = 1L << 40,
            b = true,
            f = 2.5f,
            s = "舞蹈",
            bytes = new byte[] { 0, 255, 7 },
            t = new time_t(3600),
            e = Kind.B,
            inner = new Inner { name = "x", values = new List<int> { 1, -2 } },
            inners = new List<Inner> { new Inner { name = "a" }, new Inner { name = "b" } },
            nested = new List<List<int>> { new List<int> { 1, 2 }, new List<int>(), new List<int> { 3 } },
            map = new Dictionary<long, Inner> { { 9, new Inner { name = "nine" } }, { -1, new Inner() } },
            strings = new List<string> { "", "z" },
        };
        AllKinds back = ProtoBufSerializer.Deserialize<AllKinds>(ProtoBufSerializer.Serialize(msg));

        Assert.Equal(-5, back.i);
        Assert.Equal(1L << 40, back.l);
        Assert.True(back.b);
        Assert.Equal(2.5f, back.f);
        Assert.Equal("舞蹈", back.s);
        Assert.Equal(new byte[] { 0, 255, 7 }, back.bytes);
        Assert.Equal(3600, back.t.ToSeconds());
        Assert.Equal(Kind.B, back.e);
        Assert.Equal(new List<int> { 1, -2 }, back.inner.values);
        Assert.Equal(new[] { "a", "b" }, back.inners.ConvertAll(x => x.name));
        Assert.Equal(3, back.nested.Count);
        Assert.Equal(new List<int> { 3 }, back.nested[2]);
        Assert.Empty(back.nested[1]);
        Assert.Equal("nine", back.map[9].name);
        Assert.True(back.map.ContainsKey(-1));
        Assert.Equal(new List<string> { "", "z" }, back.strings);
    }

    // 每个消息类 (测试用的 Test 命名空间除外) 都登记了自己的消息号
    [Fact]
    public void EveryMessageClassHasItsId()
    {
        MessageRegister.RegisterEvents();
        foreach (Type t in typeof(MessageRegister).Assembly.GetTypes())
        {
            if (t.Namespace != "Test" && t.BaseType != null && t.BaseType != typeof(object)
                && (typeof(RequestMessage).IsAssignableFrom(t) || typeof(ReplyMessage).IsAssignableFrom(t)) && t != typeof(ServerPushMessage))
                Assert.Equal(t, MessageRegister.GetMessageType(MessageRegister.GetId(t)));
        }
    }

    [Fact]
    public void ReplyThatNeverComesEndsInTimeout()
    {
        GameServer server = new GameServer();
        server.Start(0);
        try
        {
            TestClient.LoginAs(server, 501);
            CallCenter.Instance.RequestTimeout = 0.3f;
            CallCenter.ResultType? result = null;
            // 没有类的消息号: 服务器替身不回复
            CallCenter.Instance.SendRequest(new Test.IncorrectMessage(MessageDef.Request_MobileLogout), (res, msg, p) => result = res, null);
            Assert.True(CallCenter.Instance.IsProcessingRequest);
            TestClient.PumpUntil(() => result != null);
            Assert.Equal(CallCenter.ResultType.TIMEOUT, result);
            Assert.False(CallCenter.Instance.IsProcessingRequest);
        }
        finally
        {
            CallCenter.Instance.RequestTimeout = 10f;
            CallCenter.Instance.Close();
            server.Stop();
        }
    }

    [Fact]
    public void ClosedConnectionEndsInTaskFailed()
    {
        GameServer server = new GameServer();
        server.Start(0);
        TestClient.LoginAs(server, 502);
        CallCenter.ResultType? result = null;
        bool waited = false;
        CallCenter.Instance.SendRequest(new Test.IncorrectMessage(MessageDef.Request_MobileLogout), (res, msg, p) => result = res, null);
        CallCenter.Instance.Wait(() => waited = true);
        server.Stop();
        TestClient.PumpUntil(() => result != null);
        Assert.Equal(CallCenter.ResultType.TASKFAILED, result);
        Assert.True(waited);
        Assert.False(CallCenter.Instance.IsConnected);
    }
}
