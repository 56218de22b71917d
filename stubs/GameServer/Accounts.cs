// Stand-in for the game's server: accounts and the login requests (login, role login, random name, create role).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

// 服务器为一个账号保存的一切; 各功能在自己的文件里为它加字段
public partial class Account
{
    public long AccountId;
    public long UniqueKey;
    public string PlatformNickName;
    public string PicUrl;
    public MobileCharInfo Role;
    public string PendingName;
}

public partial class GameServer
{
    // ServerData.json: 新账号的初始数据
    public JsonElement Data;

    private readonly Dictionary<long, Account> mAccounts = new Dictionary<long, Account>();
    private readonly Random mRandom = new Random();

    private void LoadData()
    {
        string file = Path.Combine(AppContext.BaseDirectory, "ServerData.json");
        Data = JsonDocument.Parse(File.ReadAllText(file)).RootElement;
    }

    public Account FindAccount(long accountId)
    {
        foreach (Account a in mAccounts.Values)
        {
            if (a.AccountId == accountId)
                return a;
        }
        return null;
    }

    private void RegisterLogin()
    {
        On<EventMobileLogin>(delegate(Session s, EventMobileLogin req)
        {
            CEventMobileLoginResult reply = new CEventMobileLoginResult();
            if (req.login_info == null)
            {
                reply.m_n_ret = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_EMPTY_OPENID;
                return reply;
            }
            Account account;
            if (!mAccounts.TryGetValue(req.login_info.lUniqueKey, out account))
            {
                account = new Account();
                account.AccountId = 10000 + mAccounts.Count + 1;
                account.UniqueKey = req.login_info.lUniqueKey;
                mAccounts[account.UniqueKey] = account;
                SeedAccount(account);
            }
            account.PlatformNickName = req.login_info.strNickName;
            account.PicUrl = req.login_info.strPicUrl;
            s.Account = account;
            s.SessionId = ++mNextSessionId;

            reply.m_session_id = s.SessionId;
            reply.m_server_time = new BaseUtil.time_t(DateTime.UtcNow);
            reply.uin = account.AccountId;
            reply.nickname = account.PlatformNickName;
            reply.roleLevel = account.Role != null ? account.Role.level : 0;
            reply.headPicUrl = account.PicUrl;
            return reply;
        });

        On<RequestMobileRoleLogin>(delegate(Session s, RequestMobileRoleLogin req)
        {
            ReplyMobileRoleLoginResult reply = new ReplyMobileRoleLoginResult();
            if (s.Account.Role == null)
            {
                // 还没有角色
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
                reply.result = new MobileCharInfo();
                reply.result.accid = s.Account.AccountId;
                return reply;
            }
            reply.result = s.Account.Role;
            return reply;
        });

        // 没有角色时: 取一个随机名字, 创建角色时使用
        On<GetRoleInfoMsg>(delegate(Session s, GetRoleInfoMsg req)
        {
            CEventMobileRoleGetInfoResult reply = new CEventMobileRoleGetInfoResult();
            if (s.Account.Role != null)
            {
                reply.result = s.Account.Role;
                return reply;
            }
            JsonElement names = Data.GetProperty("random_names");
            s.Account.PendingName = names[mRandom.Next(names.GetArrayLength())].GetString() + mRandom.Next(100, 1000);
            reply.result = new MobileCharInfo();
            reply.result.accid = s.Account.AccountId;
            reply.result.nick = s.Account.PendingName;
            reply.result.profile_sex = mRandom.Next((int)Gender.Male, (int)Gender.Female + 1);
            return reply;
        });

        On<CreateRoleMsg>(delegate(Session s, CreateRoleMsg req)
        {
            CEventCreateRoleResult reply = new CEventCreateRoleResult();
            if (s.Account.PendingName == null)
            {
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_FAILED;
                return reply;
            }
            if (s.Account.Role == null)
            {
                MobileCharInfo role = new MobileCharInfo();
                role.accid = s.Account.AccountId;
                role.nick = s.Account.PendingName;
                role.profile_sex = req.sex;
                role.avt = new AvatarInfo { Sex = req.sex };
                role.level = 1;
                role.clothRank = 1;
                role.hp = Data.GetProperty("role").GetProperty("hp").GetInt32();
                role.game_money = Data.GetProperty("role").GetProperty("game_money").GetInt32();
                role.diamond = Data.GetProperty("role").GetProperty("diamond").GetInt32();
                role.profile_pic_sm = s.Account.PicUrl;
                s.Account.Role = role;
            }
            reply.result = s.Account.Role;
            return reply;
        });
    }

    // 新账号的初始数据: 各功能在自己的 Register 方法里加一个
    private readonly List<Action<Account>> mSeeders = new List<Action<Account>>();

    private void SeedAccount(Account account)
    {
        foreach (Action<Account> seed in mSeeders)
            seed(account);
    }
}
