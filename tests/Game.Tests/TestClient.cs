using System;
using System.Threading;

// 测试用: 驱动 CallCenter 直到条件满足; 以某个账号登录服务器替身
static class TestClient
{
    public static void PumpUntil(Func<bool> done)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(5);
        while (!done())
        {
            if (DateTime.UtcNow > end)
                throw new TimeoutException("condition not reached");
            CallCenter.Instance.Update();
            Thread.Sleep(5);
        }
    }

    public static void LoginAs(GameServer server, long uniqueKey)
    {
        bool connected = false;
        CallbackNv onConnected = delegate() { connected = true; };
        CallCenter.Instance.OnConnected += onConnected;
        CallCenter.Instance.Connect("127.0.0.1", server.Port);
        PumpUntil(() => connected);
        CallCenter.Instance.OnConnected -= onConnected;

        EventMobileLogin login = new EventMobileLogin();
        login.login_info = new MSDK.MSDKAuthInfo();
        login.login_info.lUniqueKey = uniqueKey;
        login.login_info.strNickName = "tester" + uniqueKey;
        Send(login);
        ReplyMobileRoleLoginResult role = (ReplyMobileRoleLoginResult)Send(new RequestMobileRoleLogin());
        if (role.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT)
        {
            Send(new GetRoleInfoMsg());
            Send(new CreateRoleMsg());
        }
    }

    static ReplyMessage Send(RequestMessage msg)
    {
        ReplyMessage reply = null;
        CallCenter.Instance.SendRequest(msg, (res, r, p) => reply = r, null);
        PumpUntil(() => reply != null);
        return reply;
    }
}
