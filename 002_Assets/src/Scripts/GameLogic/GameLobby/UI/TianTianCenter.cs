using System.Collections.Generic;

// 天天玩法: 各玩家的信息
public class TianTianCenter
{
    private Dictionary<int, TianTianInfo> mPlayerInfos = new Dictionary<int, TianTianInfo>();

    // 按玩家id取信息, 没有时为null
    public TianTianInfo GetPlayerInfo(int uid)
    {
        TianTianInfo info;
        return mPlayerInfos.TryGetValue(uid, out info) ? info : null;
    }
}
