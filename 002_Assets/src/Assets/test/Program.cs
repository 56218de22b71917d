/*
 * Console test client that connects to a game server, logs an account in and, when the account has
 * no role yet, creates one with a server-suggested name. Main builds the client from
 * Data/AuthConfig.txt and then calls Update every 100 ms forever, which lets LogicMain deliver its
 * callbacks. A connection failure reconnects after a short pause. Failed logins and role logins
 * restart LoginGame at once, with no retry limit. Each success ends in OnLoginSuccess, which
 * prints the role's name.
 */
using System;
using System.Collections.Generic;

using Mimemex.Msg;
using Mimemex;
using MSDK;
using BaseServer;

partial class Program
{
    long accountForTest; //帐号 
    string serverIP;
    ushort serverPort;
    MSDKAuthInfo authInfo;
    long currentLoginCount = 0; //已经登录的次数
    readonly long MaxLoginCount;
    int last_try_time = 0;
    bool is_login = false;

    LogicMain logic;

    public Program()
    {
        // Each line is split at its first '=' only, so values may contain '='. Lines without one
        // are skipped, and a repeated key keeps its last value. The keys unique_key, nickname and
        // strPicUrl must be present, or the dictionary lookup throws KeyNotFoundException.
        string[] lines = System.IO.File.ReadAllLines("Data/AuthConfig.txt");
        var config = new Dictionary<string, string>();
        foreach (var line in lines)
        {
            var parts = line.Split(new char[] { '=' }, 2);
            if (parts.Length < 2)
                continue;
            config[parts[0].Trim()] = parts[1].Trim();
        }
        // Convert.ToInt64 throws on a non-numeric unique_key.
        accountForTest = Convert.ToInt64(config["unique_key"].Trim()); 
        serverIP = "203.0.113.10";
        serverPort = 40002;
        authInfo = new MSDKAuthInfo();
        authInfo.nType = 3;
        authInfo.lUniqueKey = accountForTest;
        authInfo.strNickName = config["nickname"].Trim();
        authInfo.strPicUrl = config["strPicUrl"].Trim();
    }

    public void OnLoginSuccess()
    {
        if (reconnect == false)
        {
            current_login_uin = roleInfo.uin;
            current_login_name = roleInfo.nickName;
            // The unique key is raised once, and once more while currentLoginCount is below
            // MaxLoginCount. LoginGame resets it to accountForTest before the next login.
            authInfo.lUniqueKey++;
            if (currentLoginCount < MaxLoginCount) //没有达到指定连接数，继续.
            {
                authInfo.lUniqueKey++;
            }
        }
        // Prints the same name four times as a bracketed, comma-terminated row.
        Console.WriteLine("['" + current_login_name + 
            "','" + current_login_name + "','" + current_login_name + "','" +
            current_login_name + "'],");
        reconnect = false;
    }

    // 请求好友申请和最近聊天, 打印服务器的回复
    public void TestContactAndChat()
    {
        CallCenter.Instance.SendRequest(new RequestContactGetRequest(), RequestCallback, "contact");
        CallCenter.Instance.SendRequest(new RequestChatGetRecentMsg(), RequestCallback, "chat");
    }

    public void RequestCallback(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        // param is the tag passed with the request, so each line reads "contact" or "chat", then
        // the result, then the reply type's name. A null reply prints no type name.
        Console.WriteLine(param + ": " + res + " " + (msg == null ? "" : msg.GetType().Name));
    }

    static void Main(string[] args)
    {
        Program program = new Program();
        program.Start();
        // The loop never exits, so the process must be stopped from outside.
        while (true)
        {
            program.Update();
            System.Threading.Thread.Sleep(100);
        }
    }
    public void Start()
    {
        logic = LogicMain.getInstance("Data/");
        // The handlers are attached before ConnectToServer, so the outcome of this first
        // connection reaches them.
        logic.OnServerConnectedEvent += new CallbackNv(CallCenter_ConnCallback);
        logic.OnServerConecctingFailEvent_forTes += new CallbackWithParams(CallCenter_ConnFailCallback);
        logic.ConnectToServer(serverIP, serverPort);
    }

    public void Update()
    {
        if (logic != null)
            logic.Update();
    }

    void CallCenter_ConnCallback()
    {
        LoginGame();
    }

    void CallCenter_ConnFailCallback(RequestInfo req, bool allFail)
    {
        Console.WriteLine("connection failed! tryp again.");
        //不能直接reconnect,重连会有延时: 离上次重连不到一秒时先等一秒.
        if(system_time.now - last_try_time < 1)
            System.Threading.Thread.Sleep(1000);
        // The time is recorded before reconnecting, so the next failure measures from this
        // attempt.
        last_try_time = system_time.now;
        logic.ConnectToServer(serverIP, serverPort);
    }

    void LoginGame()
    {
        LoginReqInfo info = new LoginReqInfo();
        // Each attempt starts again from the configured account key, undoing any increments made
        // in OnLoginSuccess.
        authInfo.lUniqueKey = accountForTest;
        authInfo.nOpenIdType = 1;
        info.LOGIN_KEY = MSDK_AUTH_HEADER + authInfo.ToString();
        Console.WriteLine("login:" + accountForTest);
        logic.LoginReq(info, LoginResult);
    }

    public void LoginResult(CallCenter.ResultType res, ReplyMessage msg)
    {
        loginResult = msg as CEventMobileLoginResult;
        // A transport failure, an unexpected reply type or a non-OK code all retry the login
        // straight away.
        if (res != CallCenter.ResultType.SUCCEED || loginResult == null || loginResult.m_n_ret != (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_OK)
        {
            LoginGame();
            return;
        }
        // On success the role login is sent for _roleInfo.uin, with RoleLoginResult handling the
        // reply.
        logic.RoleLoginReq(_roleInfo.uin, RoleLoginResult);
    }

    //登陆成功回调，并请求获得随机名字.
    void HandleLoginOK(CEventMobileLoginResult result)
    {
        roleInfo.uin = result.uin;
        roleInfo.nickName = result.nickname;
        roleInfo.platRoleLevel = result.roleLevel;
        roleInfo.headPicUrl = result.headPicUrl;
        Console.WriteLine(result.nickname);
        // The random name arrives in onCreatRoleSended, which sends the create-role message.
        logic.RequestRandomCharName(onCreatRoleSended);
    }
    public void RoleLoginResult(CallCenter.ResultType res, ReplyMessage msg)
    {
        // The reply is cast to ReplyMobileRoleLoginResult, so any other non-null reply type throws
        // InvalidCastException.
        if (res != CallCenter.ResultType.SUCCEED || msg == null ||
            ((ReplyMobileRoleLoginResult)msg).nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (msg != null && ((ReplyMobileRoleLoginResult)msg).nRet == (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT)
                HandleLoginOK(loginResult); //还没有角色: 取随机名字创建
            else
            LoginGame();
        }
        else
        {
            OnLoginSuccess();
        }
    }

    void onCreatRoleSended(bool needShow, MobileCharInfo char_info)
    {
        // OnLoginSuccess follows straight after sending, without waiting for a reply to the
        // create-role message.
        logic.SendCreateRoleMsg(_roleInfo.uin,
            char_info.profile_sex, char_info.nick);
        OnLoginSuccess();
    }
}
