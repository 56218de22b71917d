/*
 * Holds player info keyed by uid; SetPlayerInfo replaces any earlier entry with a fresh one
 * holding the avatar and cloth rank, and GetPlayerInfo gives null for an unknown uid.
 */
using System.Collections.Generic;

// 天天玩法: 各玩家的信息
public class TianTianCenter
{
    private Dictionary<int, TianTianInfo> mPlayerInfos = new Dictionary<int, TianTianInfo>();

    // 按玩家id取信息: 私聊切换取回聊天记录时记下这名玩家的形象和服装星级, 没有时为null
    public TianTianInfo GetPlayerInfo(int uid)
    {
        TianTianInfo info;
        mPlayerInfos.TryGetValue(uid, out info);
        return info;
    }

    public void SetPlayerInfo(int uid, AvatarInfo avatar, int clothRank)
    {
        mPlayerInfos[uid] = new TianTianInfo { mAvatar = avatar, mClothRank = clothRank };
    }
}
