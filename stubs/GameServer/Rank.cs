// Stand-in for the game's server: the new rank lists (ranked by the value each rank type names, over the seeded
// players of ServerData.json and the accounts held), the avatars of ranked players, and the wedding ring shop.
using System;
using System.Collections.Generic;
using System.Linq;

public partial class Account
{
    public Dictionary<int, int> RankScores = new Dictionary<int, int>();    // 榜单类型 -> 分值 (魅力榜取角色魅力)
    public List<int> Rings = new List<int>();                               // 买到的戒指
}

public partial class GameServer
{
    // ServerData.json "new_rank" 的一名玩家
    public class RankPlayer
    {
        public long id;
        public string name;
        public int level;
        public int sex;
        public string avatar;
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

    // 账号的形象, 或种子玩家按性别的形象; 不认识的 id 返回 null
    private AvatarInfo RankAvatar(long id, int sex)
    {
        Account a = FindAccount(id);
        if (a != null && a.Role != null)
            return a.Role.avt ?? new AvatarInfo { Sex = a.Role.profile_sex };
        RankPlayer p = Read<List<RankPlayer>>("new_rank").Find(x => x.id == id);
        return p == null ? null : new AvatarInfo { Sex = p.sex };
    }

    private void RegisterNewRankAndRings()
    {
        On<RequestGetNewRankInfo>(delegate(Session s, RequestGetNewRankInfo req)
        {
            bool lover = req.rank_type == (int)RankType.RankLover;
            List<UnifiedRankData> rows = new List<UnifiedRankData>();
            List<RankPlayer> players = Read<List<RankPlayer>>("new_rank");
            foreach (RankPlayer p in players)
            {
                int score;
                if (p.scores.TryGetValue(req.rank_type, out score) && (!req.is_friend_rank || s.Account.Contacts.ContainsKey(p.id)))
                    rows.Add(RankRow(p.id, p.name, p.level, p.sex, p.avatar, lover ? p.partner_id : 0, lover ? players.Find(x => x.id == p.partner_id).name : null, score));
            }
            foreach (Account a in mAccounts.Values.ToList())
            {
                if (lover || a.Role == null || (req.is_friend_rank && a != s.Account && !s.Account.Contacts.ContainsKey(a.AccountId)))
                    continue;
                int score;
                a.RankScores.TryGetValue(req.rank_type, out score);
                rows.Add(RankRow(a.AccountId, a.Role.nick, a.Role.level, a.Role.profile_sex, a.PicUrl, 0, null, req.rank_type == (int)RankType.RankCharm ? a.Role.Charm : score));
            }
            rows = Ranked(rows, r => r.nScore, (r, n) => r.nRank = n);
            ReplyGetNewRankInfo reply = new ReplyGetNewRankInfo { rank_datas = rows, lover_female_avt = new List<AvatarInfo>() };
            reply.avatar_index = rows.Count == 0 ? 0 : System.Math.Min(req.avatar_to_get, rows.Count - 1);
            if (rows.Count > 0)
            {
                UnifiedRankData top = rows[reply.avatar_index];
                reply.avatar = RankAvatar(top.lPlayerID, top.nSex);
                if (lover)
                    reply.lover_female_avt.Add(RankAvatar(top.lPartnerID, 2));
            }
            return reply;
        });
        On<RequestGetSpecifiedPlayerAvatar>(delegate(Session s, RequestGetSpecifiedPlayerAvatar req)
        {
            AvatarInfo avatar = req.simple_avatar == null ? null : RankAvatar(req.simple_avatar.account_id, req.sex);
            return new ReplyGetSpecifiedPlayerAvatar { nRet = avatar == null ? ERROR_NOT_FOUND : 0, avatar = avatar };
        });
        On<RequestGetSpecifiedLoverAvatar>(delegate(Session s, RequestGetSpecifiedLoverAvatar req)
        {
            AvatarInfo male = req.male_avt == null ? null : RankAvatar(req.male_avt.account_id, 1);
            AvatarInfo female = req.female_avt == null ? null : RankAvatar(req.female_avt.account_id, 2);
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
