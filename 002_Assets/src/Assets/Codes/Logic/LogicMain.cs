/*
 * Acts as a single facade over CallCenter for connecting, logging in and creating the player's
 * role. getInstance creates the object once, and on every call it resets the data path and reloads
 * key=value settings from AuthConfig.txt. ConnectToServer lets those settings override the address
 * it is given. Requests travel through CallCenter.SendRequest, and their callbacks run only while
 * Update keeps pumping CallCenter. Successful role replies are copied into both RoleInfo and
 * DataManager. The constructor relays CallCenter's connect and connect-failed events to this
 * class's own events.
 */
using System;
using System.Collections.Generic;
using System.IO;

public delegate void CallbackNv();
public delegate void CallbackWithParams(RequestInfo req, bool allFail);
public delegate void RandomCharNameCallback(bool needShow, MobileCharInfo char_info);

// 连接请求的信息(连接失败时回调)
public class RequestInfo
{
}

public class LoginReqInfo
{
    public string LOGIN_KEY;
}

// 已登录角色的信息
public class RoleInfo
{
    public long uin;
    public string nickName;
    public int platRoleLevel;
    public string headPicUrl;
}

public static class system_time
{
    // 当前时间(秒)
    public static int now
    {
        // Seconds since the Unix epoch in UTC, truncated to int.
        get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
    }
}

// 控制台客户端的逻辑入口: 转交给 CallCenter
public class LogicMain
{
    /// <summary>
    /// Five-character prefix that LoginReq drops from LOGIN_KEY before parsing the rest as
    /// MSDKAuthInfo text.
    /// </summary>
    public const string MSDK_AUTH_HEADER = "MSDK:";

    private static LogicMain sInstance;

    private string mDataPath;
    private Dictionary<string, string> mSettings = new Dictionary<string, string>();

    public event CallbackNv OnServerConnectedEvent;
    public event CallbackWithParams OnServerConecctingFailEvent_forTes;

    public RoleInfo RoleInfo = new RoleInfo();

    // AuthConfig.txt 中的设置: 测试账号和服务器地址
    public Dictionary<string, string> Settings
    {
        get { return mSettings; }
    }

    /// <summary>
    /// Subscribes to CallCenter once, since LogicMain is built only once. A connect failure reaches
    /// listeners as a new empty RequestInfo with allFail true.
    /// </summary>
    private LogicMain()
    {
        CallCenter.Instance.OnConnected += delegate()
        {
            if (OnServerConnectedEvent != null)
                OnServerConnectedEvent();
        };
        CallCenter.Instance.OnConnectFailed += delegate()
        {
            if (OnServerConecctingFailEvent_forTes != null)
                OnServerConecctingFailEvent_forTes(new RequestInfo(), true);
        };
    }

    // dataPath: 数据目录, 其中 AuthConfig.txt 的 server_ip / server_port 指定实际连接的服务器
    public static LogicMain getInstance(string dataPath)
    {
        // Every call reloads settings, not just the first one, so a later call with another path
        // replaces Settings.
        if (sInstance == null)
            sInstance = new LogicMain();
        sInstance.mDataPath = dataPath;
        sInstance.LoadSettings();
        return sInstance;
    }

    private void LoadSettings()
    {
        // Cleared first, so a missing file leaves Settings empty rather than keeping old values.
        mSettings.Clear();
        string file = Path.Combine(mDataPath, "AuthConfig.txt");
        if (!File.Exists(file))
            return;
        foreach (string line in File.ReadAllLines(file))
        {
            // Lines are split at their first '=' only, so 'a = b=c' gives key 'a' and value 'b=c'.
            // Lines without '=' are skipped, and a repeated key keeps its last value.
            string[] parts = line.Split(new char[] { '=' }, 2);
            if (parts.Length >= 2)
                mSettings[parts[0].Trim()] = parts[1].Trim();
        }
    }

    public void ConnectToServer(string ip, ushort port)
    {
        string value;
        // Non-empty settings override the arguments. ushort.Parse throws on a non-numeric port or
        // one out of range, such as 70000.
        if (mSettings.TryGetValue("server_ip", out value) && value.Length > 0)
            ip = value;
        if (mSettings.TryGetValue("server_port", out value) && value.Length > 0)
            port = ushort.Parse(value);
        CallCenter.Instance.Connect(ip, port);
    }

    public void Update()
    {
        // Replies, timeouts and connection events are handled only here, so this must be called
        // regularly for any callback to run.
        CallCenter.Instance.Update();
    }

    public void LoginReq(LoginReqInfo info, LoginResultCallback callback)
    {
        EventMobileLogin msg = new EventMobileLogin();
        // The first five characters are dropped without being checked. For example,
        // 'MSDK:type=1&unique_key=7' is parsed as 'type=1&unique_key=7', and a key shorter than
        // five characters makes Substring throw.
        msg.login_info = MSDK.MSDKAuthInfo.Parse(info.LOGIN_KEY.Substring(MSDK_AUTH_HEADER.Length));
        CallCenter.Instance.SendRequest(msg, delegate(CallCenter.ResultType res, ReplyMessage reply, object param)
        {
            callback(res, reply);
        }, null);
    }

    public void RoleLoginReq(long uin, LoginResultCallback callback)
    {
        CallCenter.Instance.SendRequest(new RequestMobileRoleLogin(), delegate(CallCenter.ResultType res, ReplyMessage reply, object param)
        {
            ReplyMobileRoleLoginResult result = reply as ReplyMobileRoleLoginResult;
            // RoleInfo and DataManager change only on a successful reply. The callback runs in
            // every case, including a timeout with a null reply.
            if (res == CallCenter.ResultType.SUCCEED && result != null && result.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
                SetRoleInfo(result.result);
            callback(res, reply);
        }, null);
    }

    // 请求服务器为新角色取一个随机名字
    public void RequestRandomCharName(RandomCharNameCallback callback)
    {
        CallCenter.Instance.SendRequest(new GetRoleInfoMsg(), delegate(CallCenter.ResultType res, ReplyMessage reply, object param)
        {
            CEventMobileRoleGetInfoResult result = reply as CEventMobileRoleGetInfoResult;
            bool ok = res == CallCenter.ResultType.SUCCEED && result != null && result.result != null;
            // On any failure the callback gets false and a new empty MobileCharInfo, never null.
            callback(ok, ok ? result.result : new MobileCharInfo());
        }, null);
    }

    public void SendCreateRoleMsg(long uin, int gender, string nickName)
    {
        // Set before sending, so these values stay even if the request fails. A successful reply
        // then overwrites them with the server's data.
        RoleInfo.uin = uin;
        RoleInfo.nickName = nickName;
        CreateRoleMsg msg = new CreateRoleMsg();
        msg.sex = gender;
        CallCenter.Instance.SendRequest(msg, delegate(CallCenter.ResultType res, ReplyMessage reply, object param)
        {
            CEventCreateRoleResult result = reply as CEventCreateRoleResult;
            if (res == CallCenter.ResultType.SUCCEED && result != null && result.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
                SetRoleInfo(result.result);
        }, null);
    }

    /// <summary>
    /// Copies the server's character fields into RoleInfo and DataManager. A null info returns
    /// early and leaves earlier values in place.
    /// </summary>
    private void SetRoleInfo(MobileCharInfo info)
    {
        if (info == null)
            return;
        RoleInfo.uin = info.accid;
        RoleInfo.nickName = info.nick;
        RoleInfo.platRoleLevel = info.level;
        RoleInfo.headPicUrl = info.profile_pic_sm;
        DataManager.Instance.UserInfo.AccountID = info.accid;
        DataManager.Instance.CharInfo = info;
    }
}
