using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using BaseUtil;
using Xunit;

/// <summary>
/// With parallelization disabled, every class tagged [Collection("server")] runs one at a time,
/// because they all share the CallCenter.Instance and MainStateManager.Instance singletons.
/// </summary>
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
        // The program is started with this directory as its working directory, so it reads
        // Data/AuthConfig.txt from here; server_port is written after Start, so it holds the port
        // Start chose when given 0.
        File.WriteAllText(Path.Combine(dir, "Data", "AuthConfig.txt"),
            "unique_key=777\nnickname=tester\nstrPicUrl=http://127.0.0.1/head.png?w=64&h=64\nserver_ip=127.0.0.1\nserver_port=" + server.Port + "\n");
        try
        {
            // Both runs are separate processes with the same unique_key=777, so the second run
            // logs into the account the first one made.
            string first = RunProgram(dir);
            string second = RunProgram(dir);
            // The backreference makes all four quoted words identical, e.g.
            // ['abc','abc','abc','abc'], and a null line from RunProgram fails here.
            Assert.Matches(@"^\['(\w+)','\1','\1','\1'\],$", first);
            // Identical output shows the second run found the existing role instead of creating
            // another with a new random name.
            Assert.Equal(first, second);
            // 头像地址带着查询参数原样到达服务器 (服务器的第一个账号)
            Assert.Equal("http://127.0.0.1/head.png?w=64&h=64", server.FindAccount(10001).PicUrl);
        }
        finally
        {
            // Stopped in finally so a failed assertion does not leave the listener running for the
            // next test in the collection.
            server.Stop();
        }
    }

    static string RunProgram(string dir)
    {
        // Runs the built assembly that holds Program through "dotnet exec", the same program a
        // user would start.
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
                    // Only the first line starting with "['" is the result; any other output
                    // before it is skipped.
                    if (line.StartsWith("['"))
                        return line.Trim();
                }
                return null;
            }
            finally
            {
                // Killed in finally because the client may keep running after printing its line.
                process.Kill();
            }
        }
    }

    // 与 CallCenter 收到回复时相同: 按消息号取类, 再解码
    static object Decode(object msg)
    {
        // The id comes from the object's class and the class back from the id, so a type
        // registered under the wrong id makes the callers' casts throw.
        int id = MessageRegister.GetId(msg.GetType());
        return ProtoBufSerializer.Deserialize(MessageRegister.GetMessageType(id), ProtoBufSerializer.Serialize(msg));
    }

    [Fact]
    public void MessagesRoundTripEveryFieldKind()
    {
        // Fills the id-to-type table that GetId and GetMessageType read; Decode depends on it.
        MessageRegister.RegisterEvents();
        ReplyWorldMatchPairingResult pairing = new ReplyWorldMatchPairingResult();
        pairing.Result = -5;
        pairing.RivalName = "舞蹈";
        // 1L << 40 = 1099511627776, above the int range, so the value only comes back right if the
        // field is carried as 64-bit.
        pairing.RivalAccId = 1L << 40;
        // An empty string inside a list must keep its slot: the list comes back as two entries,
        // not one.
        pairing.RivalPartnersHeadImageURL = new List<string> { "", "z" };
        pairing.RivalPartnersAccId = new List<long> { 9, -1 };
        pairing.PlayerAvartar = new AvatarInfo();
        pairing.PlayerAvartar.BodyPartInfo = new List<int> { 1, -2 };
        pairing.PlayerAvartar.item_info.Add(new ItemTemplate { name = "a" });
        pairing.PlayerAvartar.item_info.Add(new ItemTemplate { name = "b" });
        pairing.PlayerAvartar.AvatarItemInfoMap[9] = new AvatarItemInfo { level = 3 };
        // An entry whose value has only defaults must still keep its key after decoding.
        pairing.PlayerAvartar.AvatarItemInfoMap[-1] = new AvatarItemInfo();
        ReplyWorldMatchPairingResult back = (ReplyWorldMatchPairingResult)Decode(pairing);
        Assert.Equal(-5, back.Result);
        Assert.Equal("舞蹈", back.RivalName);
        Assert.Equal(1L << 40, back.RivalAccId);
        Assert.Equal(new List<string> { "", "z" }, back.RivalPartnersHeadImageURL);
        Assert.Equal(new List<long> { 9, -1 }, back.RivalPartnersAccId);
        Assert.Equal(new List<int> { 1, -2 }, back.PlayerAvartar.BodyPartInfo);
        Assert.Equal(new[] { "a", "b" }, back.PlayerAvartar.item_info.ConvertAll(t => t.name));
        Assert.Equal(3, back.PlayerAvartar.AvatarItemInfoMap[9].level);
        Assert.True(back.PlayerAvartar.AvatarItemInfoMap.ContainsKey(-1));
        // A nested message that was never set stays null instead of decoding to an empty object.
        Assert.Null(back.RivalAvatar);

        ReplyPromoteBptLevel promote = new ReplyPromoteBptLevel();
        promote.is_max_rank_level = true;
        promote.item = new Item { is_forever = true, promote_time = new time_t(3600) };
        ReplyPromoteBptLevel promoteBack = (ReplyPromoteBptLevel)Decode(promote);
        Assert.True(promoteBack.is_max_rank_level);
        Assert.True(promoteBack.item.is_forever);
        // time_t built from 3600 seconds must give 3600 from ToSeconds after the round trip.
        Assert.Equal(3600, promoteBack.item.promote_time.ToSeconds());

        ReplyCardInfoResult card = new ReplyCardInfoResult { cardInfo = new UserInfoData() };
        card.cardInfo.level = 2.5f;
        Assert.Equal(2.5f, ((ReplyCardInfoResult)Decode(card)).cardInfo.level);
        // 7 is cast to the enum without being checked against its named members; the raw value
        // must survive.
        ReplyQurryWeddingInfo wedding = new ReplyQurryWeddingInfo { state = (WeddingState)7 };
        Assert.Equal((WeddingState)7, ((ReplyQurryWeddingInfo)Decode(wedding)).state);
        // 0 and 255 are the byte extremes; both must come back unchanged.
        TssAntiDataToServer anti = new TssAntiDataToServer { anti_data = new byte[] { 0, 255, 7 } };
        Assert.Equal(new byte[] { 0, 255, 7 }, ((TssAntiDataToServer)Decode(anti)).anti_data);
    }

    [Fact]
    public void ReplyThatNeverComesEndsInTimeout()
    {
        GameServer server = new GameServer();
        server.Start(0);
        try
        {
            TestClient.LoginAs(server, 501);
            // 0.3 s timeout so the test finishes quickly; the finally block restores 10 because
            // CallCenter is shared by later tests.
            CallCenter.Instance.RequestTimeout = 0.3f;
            CallCenter.ResultType? result = null;
            // 没有类的消息号: 服务器替身不回复
            CallCenter.Instance.SendRequest(new Test.IncorrectMessage(MessageDef.Request_MobileLogout), (res, msg, p) => result = res, null);
            // The request counts as in flight right after SendRequest, before any pumping.
            Assert.True(CallCenter.Instance.IsProcessingRequest);
            // Timeouts are checked while PumpUntil calls CallCenter.Update; the 0.3 s limit is
            // well within PumpUntil's 5 s cap.
            TestClient.PumpUntil(() => result != null);
            Assert.Equal(CallCenter.ResultType.TIMEOUT, result);
            // After the timeout the request is no longer in flight.
            Assert.False(CallCenter.Instance.IsProcessingRequest);
        }
        finally
        {
            CallCenter.Instance.RequestTimeout = 10f;
            // Closed before Stop so the client is disconnected before the server goes away.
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
        // The callback passed to Wait is expected to have run by the time the pending request
        // fails.
        CallCenter.Instance.Wait(() => waited = true);
        // The server stops while the request is still pending, so the connection drops under it.
        server.Stop();
        TestClient.PumpUntil(() => result != null);
        Assert.Equal(CallCenter.ResultType.TASKFAILED, result);
        Assert.True(waited);
        // This test has no finally block: the dropped connection is the state it checks.
        Assert.False(CallCenter.Instance.IsConnected);
    }
}
