// Stand-in for the game's server: the rank lists, new and friend (ranked by the value each rank type names, over the
// seeded players of ServerData.json and the accounts held), the avatars of ranked players, and the wedding ring shop.
using System;
using System.Collections.Generic;
using System.Linq;

public partial class Account
{
    public Dictionary<int, int> RankScores = new Dictionary<int, int>();    // 榜单类型 -> 分值 (魅力榜取角色魅力, 周挑战榜取本周累计分)
    public List<int> Rings = new List<int>();                               // 买到的戒指
}

public partial class GameServer
{
    // ServerData.json 种子玩家 ("social" 的 "npcs") 的一名
    public class RankPlayer
    {
        public long accid;
        public string nick;
        public int level;
        public int sex;
        public int charm;
        public AvatarInfo avatar;
        public long partner_id;
        public Dictionary<int, int> scores;
    }

    private static UnifiedRankData RankRow(long id, string name, int level, int sex, string avatar, long partnerId, string partnerName, int score)
    {
        UnifiedRankData row = new UnifiedRankData();
        row.lPlayerID = id;
        row.sName = name;
        row.nLevel = level;
        row.nSex = sex;
        row.sAvatar = avatar;
        row.lPartnerID = partnerId;
        row.sPartnerName = partnerName;
        row.activity_sheet_type = partnerId != 0 ? 2 : 1;
        row.nScore = score;
        return row;
    }

    // 榜单: 按分值从高到低 (同分保持原先后), 名次从 1 起
    private static List<T> Ranked<T>(List<T> rows, Func<T, int> score, Action<T, int> setRank)
    {
        List<T> list = rows.OrderByDescending(score).ToList();
        for (int i = 0; i < list.Count; i++)
            setRank(list[i], i + 1);
        return list;
    }

    // 种子玩家在榜单上的分值: 魅力榜取魅力, 其余取 scores 里这一榜的 (没有的不上榜)
    private static bool SeedScore(RankPlayer p, int rankType, out int score)
    {
        score = p.charm;
        return rankType == (int)RankType.RankCharm || p.scores.TryGetValue(rankType, out score);
    }

    // 账号在榜单上的分值: 魅力榜取角色魅力, 周挑战榜取本周累计分, 其余取记下的分值
    private static int AccountScore(Account a, int rankType)
    {
        int score;
        a.RankScores.TryGetValue(rankType, out score);
        return rankType == (int)RankType.RankCharm ? a.Role.Charm : rankType == (int)RankType.RankWeek ? a.WeekScore : score;
    }

    // 一个榜单的行: 种子玩家和有角色的账号, 按分值排名; 好友榜只有自己和联系人; 情侣榜一行以男方开头
    private List<UnifiedRankData> RankRows(Account self, int rankType, bool friendRank)
    {
        bool lover = rankType == (int)RankType.RankLover;
        List<UnifiedRankData> rows = new List<UnifiedRankData>();
        List<RankPlayer> players = Read<List<RankPlayer>>("social", "npcs");
        foreach (RankPlayer p in players)
        {
            int score;
            if (!SeedScore(p, rankType, out score) || (friendRank && !self.Contacts.ContainsKey(p.accid)))
                continue;
            RankPlayer man = lover && p.sex == 2 ? players.Find(x => x.accid == p.partner_id) : p;
            RankPlayer woman = !lover ? null : man == p ? players.Find(x => x.accid == p.partner_id) : p;
            rows.Add(RankRow(man.accid, man.nick, man.level, man.sex, null, lover ? woman.accid : 0, lover ? woman.nick : null, score));
        }
        foreach (Account a in mAccounts.Values.ToList())
        {
            if (lover || a.Role == null || (friendRank && a != self && !self.Contacts.ContainsKey(a.AccountId)))
                continue;
            rows.Add(RankRow(a.AccountId, a.Role.nick, a.Role.level, a.Role.profile_sex, a.PicUrl, 0, null, AccountScore(a, rankType)));
        }
        return Ranked(rows, r => r.nScore, (r, n) => r.nRank = n);
    }

    // 账号的形象, 或种子玩家的形象; 不认识的 id 返回 null
    private AvatarInfo RankAvatar(long id)
    {
        Account a = FindAccount(id);
        if (a != null && a.Role != null)
            return a.Role.avt ?? new AvatarInfo { Sex = a.Role.profile_sex };
        RankPlayer p = Read<List<RankPlayer>>("social", "npcs").Find(x => x.accid == id);
        return p == null ? null : p.avatar;
    }

    private void RegisterNewRankAndRings()
    {
        On<RequestGetNewRankInfo>(delegate(Session s, RequestGetNewRankInfo req)
        {
            bool lover = req.rank_type == (int)RankType.RankLover;
            List<UnifiedRankData> rows = RankRows(s.Account, req.rank_type, req.is_friend_rank);
            ReplyGetNewRankInfo reply = new ReplyGetNewRankInfo { rank_datas = rows, lover_female_avt = new List<AvatarInfo>() };
            reply.avatar_index = rows.Count == 0 ? 0 : System.Math.Min(req.avatar_to_get, rows.Count - 1);
            if (rows.Count > 0)
            {
                UnifiedRankData top = rows[reply.avatar_index];
                reply.avatar = RankAvatar(top.lPlayerID);
                if (lover)
                    reply.lover_female_avt.Add(RankAvatar(top.lPartnerID));
            }
            return reply;
        });
        On<RequestGetSpecifiedPlayerAvatar>(delegate(Session s, RequestGetSpecifiedPlayerAvatar req)
        {
            AvatarInfo avatar = req.simple_avatar == null ? null : RankAvatar(req.simple_avatar.account_id);
            return new ReplyGetSpecifiedPlayerAvatar { nRet = avatar == null ? ERROR_NOT_FOUND : 0, avatar = avatar };
        });
        On<RequestGetSpecifiedLoverAvatar>(delegate(Session s, RequestGetSpecifiedLoverAvatar req)
        {
            AvatarInfo male = req.male_avt == null ? null : RankAvatar(req.male_avt.account_id);
            AvatarInfo female = req.female_avt == null ? null : RankAvatar(req.female_avt.account_id);
            return new ReplyGetSpecifiedLoverAvatar { nRet = male == null || female == null ? ERROR_NOT_FOUND : 0, male_avatar_info = male, female_avatar_info = female };
        });

        // 戒指商店: 列出还没买的戒指; 价格按服务器的表, 扣账号里的金币或钻石
        On<RequestGetRingShopInfo>((s, req) => new ReplyGetRingShopInfo { ring_items = Read<List<RingItemData>>("ring_shop").FindAll(r => !s.Account.Rings.Contains(r.item_id)) });
        On<RequestBuyRingItem>(delegate(Session s, RequestBuyRingItem req)
        {
            ReplyBuyRingItem r = new ReplyBuyRingItem();
            RingItemData ring = Read<List<RingItemData>>("ring_shop").Find(x => x.item_id == req.item_id);
            if (ring == null)
                r.nRet = ERROR_NOT_FOUND;
            else if (s.Account.Rings.Contains(ring.item_id))
                r.nRet = ERROR_ALREADY_DONE;
            else if (!Pay(s.Account, ring.price, ring.currency_type))
                r.nRet = ERROR_NOT_ENOUGH_GOLD;
            else
            {
                s.Account.Rings.Add(ring.item_id);
                int spent;
                s.Account.RankScores.TryGetValue((int)RankType.RankConsumption, out spent);
                s.Account.RankScores[(int)RankType.RankConsumption] = spent + ring.price;
            }
            if (s.Account.Role != null)
            {
                r.GameMoney = s.Account.Role.game_money;
                r.Diamond = s.Account.Role.diamond;
            }
            return r;
        });
    }
}
