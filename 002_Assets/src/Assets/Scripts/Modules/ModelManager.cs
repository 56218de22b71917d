/*
 * Holds two lazily created singletons. ModelManager keeps one PlayerInfo per account id and
 * creates an empty one on first lookup. AccountManager reads the logged-in account id from
 * DataManager.
 */
using System.Collections.Generic;

//客户端记下的玩家信息(按账号 id), 没有时新建一个
public class ModelManager
{
    private static ModelManager sInstance;
    private Dictionary<long, PlayerInfo> mPlayers = new Dictionary<long, PlayerInfo>();

    public static ModelManager Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new ModelManager();
            return sInstance;
        }
    }

    public PlayerInfo Get_playerInfo_byID(long accountId)
    {
        PlayerInfo info;
        // The first lookup of any id, even an unknown one or 0, stores a new empty PlayerInfo.
        // Later calls return that same object, so callers fill it in.
        if (!mPlayers.TryGetValue(accountId, out info))
        {
            info = new PlayerInfo();
            mPlayers[accountId] = info;
        }
        return info;
    }
}

//当前登录的账号
public class AccountManager
{
    private static AccountManager sInstance;

    public static AccountManager Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new AccountManager();
            return sInstance;
        }
    }

    public long AccountId
    {
        // Read from DataManager on every access rather than cached.
        get { return DataManager.Instance.UserInfo.AccountID; }
    }
}
