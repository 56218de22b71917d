using System.Collections.Generic;

// 天天玩法: 各玩家的信息
public class TianTianCenter
{
    private Dictionary<int, TianTianInfo> mPlayerInfos = new Dictionary<int, TianTianInfo>();

    // 按玩家id取信息: 名片模块取回过这名玩家的资料时由它得来, 没有时为null
    public TianTianInfo GetPlayerInfo(int uid)
    {
        TianTianInfo info;
        ReplyCardInfoResult card = CallCenter.Instance.GetModule<INewUserCard>().CardInfoReply;
        if (!mPlayerInfos.TryGetValue(uid, out info) && card != null && card.cardInfo != null && card.cardInfo.playerID == uid)
        {
            info = new TianTianInfo { mAvatar = card.cardInfo.Avatar, mClothRank = card.cardInfo.clothRank };
            mPlayerInfos[uid] = info;
        }
        return info;
    }
}
