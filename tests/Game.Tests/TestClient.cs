/*
 * Helpers shared by the server tests. PumpUntil is the only thing that advances the client: it
 * calls CallCenter.Update until a condition holds or 5 seconds pass. LoginAs uses it after every
 * step: connect, account login, role login and, when needed, role creation. LoggedInTest starts a
 * server on construction, logs in with a key taken from the current tick count, and closes the
 * client before stopping the server on Dispose.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

// 测试用: 驱动 CallCenter 直到条件满足; 以某个账号登录服务器替身
static class TestClient
{
    public static void PumpUntil(Func<bool> done)
    {
        // Wall-clock cap: a condition that never comes true fails with TimeoutException after 5 s
        // instead of hanging the run.
        DateTime end = DateTime.UtcNow.AddSeconds(5);
        while (!done())
        {
            if (DateTime.UtcNow > end)
                throw new TimeoutException("condition not reached");
            CallCenter.Instance.Update();
            // Replies and timeouts are handled inside Update; the 5 ms sleep gives the socket time
            // between checks.
            Thread.Sleep(5);
        }
    }

    // 由加载器进入界面 T, 如宿主发来 OnEnterUI; OnEnterUI 收加载器本身的界面 (complexParam) 由 PanelPrefabComplexParamLoader 进入
    public static T EnterWindow<T>(bool complexParam = false) where T : Component
    {
        GameObject loader = new GameObject("l");
        if (complexParam)
            loader.AddComponent<PanelPrefabComplexParamLoader>().panelResPath = typeof(T).Name;
        else
            loader.AddComponent<PanelPrefabLoader>().panelResPath = typeof(T).Name;
        loader.SendMessage("OnEnterUI");
        // Fails unless exactly one T exists under the loader, inactive ones included.
        return Assert.Single(loader.GetComponentsInChildren<T>(true));
    }

    // 场景里的消息框 (预制体 MessageBox), 切换出错时由它显示
    public static MessageBox CreateMessageBox()
    {
        return ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("MessageBox"))).GetComponent<MessageBox>();
    }

    // 启动时的资源加载 (EntryResLoader) 给出动作管理器, 读入动作映射、本地的动作序列和结算动作
    public static void LoadActions()
    {
        GameObject launch = new GameObject("launch");
        EntryResLoader loader = launch.AddComponent<EntryResLoader>();
        loader.LoadPreRes();
        // At most 10 rounds of updates, stopping early once the "dance_a" sequence is available.
        for (int i = 0; i < 10 && GameWorld.Instance.m_ActionMng.GetActionSeq("dance_a") == null; i++)
        {
            launch.SendMessage("Update");
            ResourceManager.Instance.gameObject.SendMessage("Update");
        }
    }

    public static void LoginAs(GameServer server, long uniqueKey, bool createRole = true)
    {
        bool connected = false;
        CallbackNv onConnected = delegate() { connected = true; };
        // The handler is added before Connect so a fast connection event is not missed.
        CallCenter.Instance.OnConnected += onConnected;
        CallCenter.Instance.Connect("127.0.0.1", server.Port);
        PumpUntil(() => connected);
        // Removed afterwards so later connects do not write to this call's captured flag.
        CallCenter.Instance.OnConnected -= onConnected;

        // 与控制台客户端相同的登录: LogicMain 登录账号和角色, 没有角色时取随机名字创建
        LogicMain logic = LogicMain.getInstance("Data/");
        MSDK.MSDKAuthInfo auth = new MSDK.MSDKAuthInfo();
        auth.lUniqueKey = uniqueKey;
        auth.strNickName = "tester" + uniqueKey;
        LoginReqInfo info = new LoginReqInfo();
        // The login key is the header followed by the auth info's string form.
        info.LOGIN_KEY = LogicMain.MSDK_AUTH_HEADER + auth.ToString();
        ReplyMessage reply = null;
        logic.LoginReq(info, (res, r) => reply = r);
        PumpUntil(() => reply != null);
        // Reset so the wait below is for the role-login reply, not the account-login one.
        reply = null;
        logic.RoleLoginReq(0, (res, r) => reply = r);
        PumpUntil(() => reply != null);
        // A role is created only when asked and when role login reports MOBILE_ERROR_NULL_OBJECT;
        // other failures are left to the caller.
        if (createRole && ((ReplyMobileRoleLoginResult)reply).nRet == (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT)
        {
            MobileCharInfo name = null;
            logic.RequestRandomCharName((ok, c) => name = c);
            PumpUntil(() => name != null);
            logic.SendCreateRoleMsg(0, (int)Gender.Female, name.nick);
            // Creation is done once DataManager holds a character with the chosen nick.
            PumpUntil(() => DataManager.Instance.CharInfo != null && DataManager.Instance.CharInfo.nick == name.nick);
        }
    }
}

// 测试基类: 起服务器替身并以新账号登录, 结束时断开
public abstract class LoggedInTest : IDisposable
{
    protected readonly GameServer mServer = new GameServer();
    /// <summary>
    /// Tick counts differ between instances, so each test logs in as a new account; RankWindowTests
    /// also uses mKey + 1 as a second account.
    /// </summary>
    protected readonly long mKey = DateTime.UtcNow.Ticks;

    protected LoggedInTest()
    {
        mServer.Start(0);
        TestClient.LoginAs(mServer, mKey);
    }

    public void Dispose()
    {
        // The client is closed before the server stops, the same order the tests use.
        CallCenter.Instance.Close();
        mServer.Stop();
    }

    protected static MainStateManager.State Current
    {
        get { return MainStateManager.Instance.CurState.state; }
    }
}
