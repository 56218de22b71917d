// Stand-in for the game's server: rank, props, shop, score mall, rare clothes, activities and adventure,
// answered from what the server keeps for each account (seeded from ServerData.json). Payment stays unpaid.
using System;
using System.Collections.Generic;
using System.Text.Json;

public partial class Account
{
    public Dictionary<int, int> Props = new Dictionary<int, int>();     // 道具 id -> 数量
    public List<int> RoundItems = new List<int>();                      // 这一局开始时带进来的道具 id
    public List<CartCommodity> Bought = new List<CartCommodity>();      // 商城买到的物品
    public int Score;                                                   // 积分商城的积分
    public List<int> Exchanged = new List<int>();                       // 已兑换的积分商品
    public List<Item> RareClothes = new List<Item>();
    public Dictionary<int, int> ActivityStatus = new Dictionary<int, int>();   // 0 进行中 1 可领取 2 已领取
    public int StageIndex = 1;                                          // 主线冒险进行到的关卡
    public int StartedStage;                                            // 开始了还没交结果的关卡 (0 没有)
    public long PendingPack;                                            // 未打开的宝箱 (0 没有)
    public bool RankPackTaken;                                          // 排行礼包已领
    public List<long> Partners = new List<long>();                      // 邀请的伙伴
    public bool AcceptChallenge = true;                                 // 接受好友挑战 (好友排行上显示)
}

public partial class GameServer
{
    public const int ERROR_NOT_ENOUGH_GOLD = 2;
    public const int ERROR_NOT_ENOUGH_SCORE = 3;
    public const int ERROR_NOT_FOUND = 4;
    public const int ERROR_ALREADY_DONE = 5;
    public const int ERROR_NOT_ENOUGH_STAMINA = 6;
    private const int InvitePageSize = 6, InviteFree = 3;                // 邀请伙伴: 一页的人数, 免费 (CST_FREE)

    private static readonly JsonSerializerOptions sJson = new JsonSerializerOptions { IncludeFields = true };
    private long mNextOrder = 1;

    private T Read<T>(params string[] path)
    {
        JsonElement e = Data;
        foreach (string p in path)
            e = e.GetProperty(p);
        return JsonSerializer.Deserialize<T>(e.GetRawText(), sJson);
    }

    // 扣金币(货币 1)或钻石(货币 2): 角色还没创建或不够时返回 false
    private static bool Pay(Account a, int price, int currencyType = 1)
    {
        if (a == null || a.Role == null || (currencyType == 2 ? a.Role.diamond : a.Role.game_money) < price)
            return false;
        if (currencyType == 2)
            a.Role.diamond -= price;
        else
            a.Role.game_money -= price;
        return true;
    }

    // 出售道具: 价格取服务器列表里同数量同货币的那一项, 不用请求里的价格
    private int BuySell(Account a, string kind, SellPropInfo wanted)
    {
        SellPropInfo item = wanted == null ? null : Read<List<SellPropInfo>>("sell_props", kind).Find(p => p.Num == wanted.Num && p.CurrencyType == wanted.CurrencyType);
        if (item == null)
            return ERROR_NOT_FOUND;
        return Pay(a, item.Price, item.CurrencyType) ? 0 : ERROR_NOT_ENOUGH_GOLD;
    }

    private TopBarInfo TopBar(Account a)
    {
        TopBarInfo info = new TopBarInfo();
        info.m_money = a.Role.game_money;
        info.m_diamond = a.Role.diamond;
        info.m_hp = a.Role.hp;
        return info;
    }

    private void RegisterModules2()
    {
        mSeeders.Add(delegate(Account a)
        {
            a.Score = Data.GetProperty("score_mall").GetProperty("score").GetInt32();
            foreach (JsonElement c in Data.GetProperty("rare_clothes").EnumerateArray())
            {
                Item item = new Item();
                item.type_id = c.GetProperty("type_id").GetInt32();
                item.level = c.GetProperty("level").GetInt32();
                item.star = c.GetProperty("star").GetInt32();
                a.RareClothes.Add(item);
            }
            foreach (JsonElement act in Data.GetProperty("activities").EnumerateArray())
                a.ActivityStatus[act.GetProperty("ActivityId").GetInt32()] = act.GetProperty("ActivityStatus").GetInt32();
        });

        // 订单号: 只是递增的序号, 不是支付
        On<RequestOrderSequence>((s, req) => new ReplyOrderSequenceResult { orderSequence = mNextOrder++ });
        RegisterRankAndProps();
        RegisterShopAndMall();
        RegisterRareAndActivities();
        RegisterAdventure();
    }

    // 好友排行的一行; 接受挑战取账号的设置 (种子玩家都接受)
    private RankInfo RankInfoOf(UnifiedRankData row)
    {
        Account a = FindAccount(row.lPlayerID);
        return new RankInfo { PlayerID = row.lPlayerID, PlayerName = row.sName, PlayerSex = row.nSex, PlayerLevel = row.nLevel, HeadImage = row.sAvatar, Score = row.nScore, Ranking = row.nRank, IsAcceptChallenge = a == null || a.AcceptChallenge };
    }

    private void RegisterRankAndProps()
    {
        // 好友排行: 自己和联系人, 按榜单类型所指的分值 (同新排行榜)
        On<RequestGetPlayerRank>(delegate(Session s, RequestGetPlayerRank req)
        {
            List<RankInfo> ranks = RankRows(s.Account, req.RankType, true).ConvertAll(RankInfoOf);
            RankInfo self = ranks.Find(x => x.PlayerID == s.Account.AccountId);
            CEventMobilePlayerRankResult r = new CEventMobilePlayerRankResult();
            r.UserRank = self != null ? self.Ranking : 0;
            r.TotalCount = ranks.Count;
            if (req.CountPerPage > 0 && ranks.Count > req.CountPerPage)
                ranks = ranks.GetRange(0, req.CountPerPage);
            r.RankInfos = ranks;
            r.RankType = req.RankType;
            r.TimeLeft = new BaseUtil.time_t(DateTime.UtcNow.AddDays(3));
            r.result = new FriendChallengeInfo();
            return r;
        });
        On<RequestGetRankInfo>(delegate(Session s, RequestGetRankInfo req)
        {
            List<RankInfo> ranks = RankRows(s.Account, req.RankType, true).ConvertAll(RankInfoOf);
            List<RankInfo> page = ranks.FindAll(x => x.Ranking >= req.BeginRank && x.Ranking <= req.EndRank);
            return new CEventMobileRankInfoResult { RankInfos = page, RankType = req.RankType, TotalCount = ranks.Count, TimeLeft = new BaseUtil.time_t(DateTime.UtcNow.AddDays(3)) };
        });
        // 歌曲榜: 打过这一关的账号按最高分; 好友榜只有自己和联系人
        On<RequestGetMusicRank>(delegate(Session s, RequestGetMusicRank req)
        {
            List<SongRankInfo> list = new List<SongRankInfo>();
            foreach (Account a in mAccounts.Values)
            {
                int best;
                if (a.Role != null && a.BestScores.TryGetValue(req.stageIndex, out best) && (req.RankType != (int)SongRank.SongRankFriend || a == s.Account || s.Account.Contacts.ContainsKey(a.AccountId)))
                    list.Add(new SongRankInfo { PlayerID = a.AccountId, PlayerName = a.Role.nick, PlayerScore = best, PlayerLevel = a.Role.level, PlayerSex = a.Role.profile_sex });
            }
            list = Ranked(list, r => r.PlayerScore, (r, n) => r.Rank = n);
            SongRankInfo self = list.Find(r => r.PlayerID == s.Account.AccountId);
            return new ReplyMusicRankResult { RankInfos = list, RankType = req.RankType, self_rank = self != null ? self.Rank : 0, songId = req.stageIndex, difficulty = req.difficulty, gameModuleType = req.gameMode };
        });
        // 冒险榜: 账号按过了的关卡数
        On<RequestGetAdvStageRank>(delegate(Session s, RequestGetAdvStageRank req)
        {
            List<AdvStageRankInfo> list = new List<AdvStageRankInfo>();
            foreach (Account a in mAccounts.Values)
            {
                if (a.Role != null)
                    list.Add(new AdvStageRankInfo { PlayerID = a.AccountId, PlayerName = a.Role.nick, StageCount = a.StageIndex - 1, PlayerLevel = a.Role.level, PlayerSex = a.Role.profile_sex });
            }
            list = Ranked(list, r => r.StageCount, (r, n) => r.Rank = n);
            AdvStageRankInfo self = list.Find(r => r.PlayerID == s.Account.AccountId);
            return new ReplyAdvStageRankResult { RankInfos = list, self_rank = self != null ? self.Rank : 0 };
        });
        On<RequestQueryNeedShowLastWeekRank>((s, req) => new ReplyQueryNeedShowLastWeekRankResult());
        RegisterNewRankAndRings();

        // 道具: 列表里带上账号拥有的数量
        On<RequestGetPropsInfo>(delegate(Session s, RequestGetPropsInfo req)
        {
            List<PropInfo> props = Read<List<PropInfo>>("props");
            foreach (PropInfo p in props)
            {
                int n;
                p.Num = s.Account.Props.TryGetValue(p.Id, out n) ? n : 0;
            }
            return new ReplyGetPropsInfo { PropsInfo = props };
        });
        On<RequestBuyProp>(delegate(Session s, RequestBuyProp req)
        {
            ReplyBuyProp r = new ReplyBuyProp { Id = req.PropId };
            PropInfo prop = Read<List<PropInfo>>("props").Find(p => p.Id == req.PropId);
            if (prop == null)
                r.BuyResult = ERROR_NOT_FOUND;
            else if (!Pay(s.Account, prop.Price, prop.PriceType))
                r.BuyResult = ERROR_NOT_ENOUGH_GOLD;
            else
            {
                int n;
                s.Account.Props.TryGetValue(prop.Id, out n);
                s.Account.Props[prop.Id] = n + 1;
            }
            if (s.Account.Role != null)
            {
                r.TotalGold = s.Account.Role.game_money;
                r.TotalDiamond = s.Account.Role.diamond;
            }
            return r;
        });
        // 随机道具: 价格见 random_prop_price, 从道具列表里随机给一个
        On<RequestBuyRandomProp>(delegate(Session s, RequestBuyRandomProp req)
        {
            ReplyBuyRandomProp r = new ReplyBuyRandomProp();
            List<PropInfo> props = Read<List<PropInfo>>("props");
            if (!Pay(s.Account, Data.GetProperty("random_prop_price").GetInt32()))
                r.BuyResult = ERROR_NOT_ENOUGH_GOLD;
            else
            {
                r.RandomPropInfo = props[mRandom.Next(props.Count)];
                int n;
                s.Account.Props.TryGetValue(r.RandomPropInfo.Id, out n);
                s.Account.Props[r.RandomPropInfo.Id] = r.RandomPropInfo.Num = n + 1;
            }
            r.TotalGold = s.Account.Role != null ? s.Account.Role.game_money : 0;
            return r;
        });
        On<RequestGetSellGoldPropList>((s, req) => new ReplyGetSellGoldPropList { PropData = new GoldPropData { PropInfoList = Read<List<SellPropInfo>>("sell_props", "gold") } });
        On<RequestGetSellStaminaPropList>((s, req) => new ReplyGetSellStaminaPropList { PropData = new StaminaPropData { PropInfoList = Read<List<SellPropInfo>>("sell_props", "stamina") } });
        On<RequestGetSellWorldMatchScoreList>((s, req) => new ReplyGetSellWorldMatchScoreList { PropData = new WorldMatchScorePropData { PropInfoList = Read<List<SellPropInfo>>("sell_props", "world_match") } });
        On<RequestGetSellBigHornScoreList>((s, req) => new ReplyGetSellBigHornScoreList { PropInfoList = Read<List<SellPropInfo>>("sell_props", "big_horn") });
        // 出售道具用账号里的金币或钻石买, 价格以服务器为准
        On<RequestBuySellStaminaProp>(delegate(Session s, RequestBuySellStaminaProp req)
        {
            int ret = BuySell(s.Account, "stamina", req.info);
            if (ret == 0)
                s.Account.Role.hp += req.info.Num;
            return new ReplyBuySellStaminaProp { BuyResult = ret, info = TopBar(s.Account) };
        });
        On<RequestBuySellGoldProp>(delegate(Session s, RequestBuySellGoldProp req)
        {
            int ret = BuySell(s.Account, "gold", req.info);
            if (ret == 0)
                s.Account.Role.game_money += req.info.Num;
            return new ReplyBuySellGoldProp { BuyResult = ret, info = TopBar(s.Account) };
        });
        On<RequestBuyWorldMatchScore>(delegate(Session s, RequestBuyWorldMatchScore req)
        {
            int ret = BuySell(s.Account, "world_match", req.info);
            if (ret == 0)
                s.Account.Role.worldMatchScore += req.info.Num;
            return new ReplyOnBuyWorldMatchScore { ret = ret, info = TopBar(s.Account), score = s.Account.Role.worldMatchScore };
        });
        On<RequestBuyBigHorn>(delegate(Session s, RequestBuyBigHorn req)
        {
            int ret = BuySell(s.Account, "big_horn", req.info);
            if (ret == 0)
                s.Account.HornNum += req.info.Num;
            return new ReplyOnBuyBigHorn { ret = ret, info = TopBar(s.Account), big_horn_count = s.Account.HornNum };
        });
    }

    private void RegisterShopAndMall()
    {
        On<RequestGetCommodityList>(delegate(Session s, RequestGetCommodityList req)
        {
            ReplyGetCommodityListResult r = new ReplyGetCommodityListResult { itemList = new List<Commodity>(), itemTemplateList = new List<ItemTemplate>() };
            foreach (JsonElement g in Data.GetProperty("shop").EnumerateArray())
            {
                if (req.tagType != 0 && g.GetProperty("tag").GetInt32() != req.tagType)
                    continue;
                int id = g.GetProperty("item_type_id").GetInt32();
                r.itemList.Add(new Commodity { item_type_id = id, price_list = new List<CommodityPrice> { new CommodityPrice { count = 1, currency_type = 1, price = g.GetProperty("price").GetInt32() } } });
                r.itemTemplateList.Add(new ItemTemplate { type_id = id, name = g.GetProperty("name").GetString(), icon_file = g.GetProperty("icon_file").GetString() });
            }
            r.totalNum = r.itemList.Count;
            return r;
        });
        On<RequestPurchase>(delegate(Session s, RequestPurchase req)
        {
            int total = 0;
            foreach (CartCommodity c in req.Cart.CommodityList)
            {
                foreach (JsonElement g in Data.GetProperty("shop").EnumerateArray())
                {
                    if (g.GetProperty("item_type_id").GetInt32() == c.ItemType)
                        total += g.GetProperty("price").GetInt32() * c.Count;
                }
            }
            Reply_PurchaseResult r = new Reply_PurchaseResult();
            if (Pay(s.Account, total))
                s.Account.Bought.AddRange(req.Cart.CommodityList);
            else
                r.nRet = ERROR_NOT_ENOUGH_GOLD;
            r.GameMoney = s.Account.Role != null ? s.Account.Role.game_money : 0;
            r.Diamond = s.Account.Role != null ? s.Account.Role.diamond : 0;
            return r;
        });

        On<RequestGetScoreMallInfoMsg>(delegate(Session s, RequestGetScoreMallInfoMsg req)
        {
            List<ScoreExchangeCommodity> items = Read<List<ScoreExchangeCommodity>>("score_mall", "items");
            foreach (ScoreExchangeCommodity c in items)
                c.status = s.Account.Exchanged.Contains(c.index) ? 1 : 0;
            return new ReplyScoreMallResultMsg { score = s.Account.Score, raffleCost = Data.GetProperty("score_mall").GetProperty("raffleCost").GetInt32(), ScoreMallItemList = items };
        });
        On<RequestExchangeShopItemMsg>(delegate(Session s, RequestExchangeShopItemMsg req)
        {
            ReplyExchangeShopItemResultMsg r = new ReplyExchangeShopItemResultMsg { exchangeIndex = req.exchangeIndex };
            ScoreExchangeCommodity item = Read<List<ScoreExchangeCommodity>>("score_mall", "items").Find(c => c.index == req.exchangeIndex);
            if (item == null)
                r.Ret = ERROR_NOT_FOUND;
            else if (s.Account.Exchanged.Contains(item.index))
                r.Ret = ERROR_ALREADY_DONE;
            else if (s.Account.Score < item.exchangeCost)
                r.Ret = ERROR_NOT_ENOUGH_SCORE;
            else
            {
                s.Account.Score -= item.exchangeCost;
                s.Account.Exchanged.Add(item.index);
            }
            r.score = s.Account.Score;
            r.raffleCost = Data.GetProperty("score_mall").GetProperty("raffleCost").GetInt32();
            return r;
        });
        // 积分抽奖: 花 raffleCost 积分, 从 score_raffle 里随机得一项金币
        On<RequestScoreRaffleMsg>(delegate(Session s, RequestScoreRaffleMsg req)
        {
            ReplyScoreRaffleResultMsg r = new ReplyScoreRaffleResultMsg { RewardInfos = new List<RewardInfo>() };
            r.raffleCost = Data.GetProperty("score_mall").GetProperty("raffleCost").GetInt32();
            if (s.Account.Role == null || s.Account.Score < r.raffleCost)
                r.Ret = ERROR_NOT_ENOUGH_SCORE;
            else
            {
                List<RewardInfo> rewards = Read<List<RewardInfo>>("score_raffle");
                RewardInfo got = rewards[mRandom.Next(rewards.Count)];
                s.Account.Score -= r.raffleCost;
                s.Account.Role.game_money += got.Count;
                r.RewardInfos.Add(got);
            }
            r.score = s.Account.Score;
            r.gameMoney = s.Account.Role != null ? s.Account.Role.game_money : 0;
            r.diamonds = s.Account.Role != null ? s.Account.Role.diamond : 0;
            return r;
        });
    }

    private void RegisterRareAndActivities()
    {
        On<RequestRareBptList>(delegate(Session s, RequestRareBptList req)
        {
            List<ItemTemplate> templates = new List<ItemTemplate>();
            foreach (JsonElement c in Data.GetProperty("rare_clothes").EnumerateArray())
                templates.Add(new ItemTemplate { type_id = c.GetProperty("type_id").GetInt32(), name = c.GetProperty("name").GetString(), icon_file = c.GetProperty("icon_file").GetString(), is_rare_dress = true, max_star = c.GetProperty("max_star").GetInt32(), max_star_level = c.GetProperty("max_star_level").GetInt32() });
            return new ReplyRareBptList { item_list = s.Account.RareClothes, item_template_list = templates };
        });
        On<RequestAllPromoteInfo>(delegate(Session s, RequestAllPromoteInfo req)
        {
            Item item = s.Account.RareClothes.Find(i => i.type_id == req.id);
            if (item == null)
                return new ReplyAllPromoteInfo { nRet = ERROR_NOT_FOUND };
            return new ReplyAllPromoteInfo { item = item, item_template = new ItemTemplate { type_id = item.type_id }, item_star_info_list = StarInfo(item.type_id) };
        });
        // 升级: 每级花 level_price 金币
        On<RequestPromoteBptLevel>(delegate(Session s, RequestPromoteBptLevel req)
        {
            ReplyPromoteBptLevel r = new ReplyPromoteBptLevel();
            Item item = s.Account.RareClothes.Find(i => i.type_id == req.id);
            JsonElement data = default(JsonElement);
            foreach (JsonElement c in Data.GetProperty("rare_clothes").EnumerateArray())
            {
                if (c.GetProperty("type_id").GetInt32() == req.id)
                    data = c;
            }
            if (item == null)
                r.nRet = ERROR_NOT_FOUND;
            else if (req.destLevel <= item.level || req.destLevel > data.GetProperty("max_star_level").GetInt32())
                r.nRet = ERROR_ALREADY_DONE;
            else if (!Pay(s.Account, (req.destLevel - item.level) * data.GetProperty("level_price").GetInt32()))
                r.nRet = ERROR_NOT_ENOUGH_GOLD;
            else
                item.level = req.destLevel;
            r.item = item;
            r.is_max_rank_level = item != null && item.level == data.GetProperty("max_star_level").GetInt32();
            r.game_money = s.Account.Role != null ? s.Account.Role.game_money : 0;
            r.diamond = s.Account.Role != null ? s.Account.Role.diamond : 0;
            return r;
        });

        On<RequestGetActivityInfosMsg>(delegate(Session s, RequestGetActivityInfosMsg req)
        {
            List<ActivityItemInfoData> list = Read<List<ActivityItemInfoData>>("activities");
            foreach (ActivityItemInfoData a in list)
                a.ActivityStatus = s.Account.ActivityStatus[a.ActivityId];
            return new ReplyGetActivityInfosMsg { ActivityInfosList = list, DailyTaskRewardNum = Claimable(s.Account.DailyTaskStatus), CanReceiveDailyActivityCount = CanReceiveBoxes(s.Account) };
        });
        On<RequestGetActivityRewardsMsg>(delegate(Session s, RequestGetActivityRewardsMsg req)
        {
            ReplyGetActivityRewardsMsg r = new ReplyGetActivityRewardsMsg();
            r.Ret = Claim(s.Account, s.Account.ActivityStatus, "activities", req.activity_id);
            r.nowActivityStatus = s.Account.ActivityStatus.GetValueOrDefault(req.activity_id);
            r.money = s.Account.Role != null ? s.Account.Role.game_money : 0;
            r.diamond = s.Account.Role != null ? s.Account.Role.diamond : 0;
            return r;
        });
        RegisterDailyActivity();
        RegisterRareStars();
    }

    private void RegisterAdventure()
    {
        On<RequestGetAdvInfo>(delegate(Session s, RequestGetAdvInfo req)
        {
            List<MainStageDesc> stages = Read<List<MainStageDesc>>("adventure", "stages");
            MainAdventureData main = new MainAdventureData();
            main.AdvName = Data.GetProperty("adventure").GetProperty("AdvName").GetString();
            main.CurStageIndex = s.Account.StageIndex;
            main.Finished = s.Account.StageIndex > stages.Count;
            return new ReplyAdvInfoResult { main_data = main, limited_list = new List<LimitedAdventureData>(), rank_data = new CumulativeRankData() };
        });
        On<RequestGetMainAdventureStageInfo>(delegate(Session s, RequestGetMainAdventureStageInfo req)
        {
            List<MainStageDesc> stages = Read<List<MainStageDesc>>("adventure", "stages");
            return new ReplyMainAdventureStageInfoResult { RankInfos = stages.FindAll(d => d.StageIndex >= req.BeginIndex && d.StageIndex <= req.EndIndex), nPassedCount = s.Account.StageIndex - 1 };
        });
        On<RequestStartAdventurePreCheck>(delegate(Session s, RequestStartAdventurePreCheck req)
        {
            int cost = Data.GetProperty("adventure").GetProperty("stamina_cost").GetInt32();
            ReplyStartAdventurePreCheckResult r = new ReplyStartAdventurePreCheckResult { partnerInvitedMap = new Dictionary<long, AvatarInfo>() };
            r.Result = s.Account.Role != null && s.Account.Role.hp >= cost ? 0 : ERROR_NOT_ENOUGH_STAMINA;
            if (r.Result == 0 && s.Account.StageIndex > Read<List<MainStageDesc>>("adventure", "stages").Count)
                r.Result = ERROR_NOT_FOUND;         // 最后一关已过: 没有可开始的关卡
            if (s.Account.Role != null)
            {
                r.hp = s.Account.Role.hp;
                r.Gold = s.Account.Role.game_money;
                r.Diamond = s.Account.Role.diamond;
            }
            // 被邀请的伙伴带回形象
            foreach (long p in req.partners)
            {
                if (s.Account.Partners.Contains(p))
                    r.partnerInvitedMap[p] = RankAvatar(p);
            }
            return r;
        });
        // 开始关卡: 扣体力, 收下带进这一局的道具 (没有的不带); 过关与否和过关的宝箱由一局的结果算
        On<RequestStartAdventure>(delegate(Session s, RequestStartAdventure req)
        {
            int cost = Data.GetProperty("adventure").GetProperty("stamina_cost").GetInt32();
            ReplyStartAdventureResult r = new ReplyStartAdventureResult();
            if (s.Account.Role == null || s.Account.Role.hp < cost)
                r.Result = ERROR_NOT_ENOUGH_STAMINA;
            else if (req.stage_index > s.Account.StageIndex || req.stage_index > Read<List<MainStageDesc>>("adventure", "stages").Count)
                r.Result = ERROR_NOT_FOUND;
            else
            {
                s.Account.Role.hp -= cost;
                s.Account.StartedStage = req.stage_index;
                s.Account.RoundItems.Clear();
                foreach (int id in req.Items)
                {
                    int n;
                    if (s.Account.Props.TryGetValue(id, out n) && n > 0)
                    {
                        s.Account.Props[id] = n - 1;
                        s.Account.RoundItems.Add(id);
                    }
                }
            }
            if (s.Account.Role != null)
            {
                r.hp = s.Account.Role.hp;
                r.Gold = s.Account.Role.game_money;
                r.Diamond = s.Account.Role.diamond;
            }
            return r;
        });
        // 宝箱只能打开一次
        On<RequestOpenAdvPacks>(delegate(Session s, RequestOpenAdvPacks req)
        {
            if (s.Account.PendingPack == 0 || (req.gift_mail_id != 0 && req.gift_mail_id != s.Account.PendingPack))
                return new ReplyOpenAdvPacksResult { Result = ERROR_ALREADY_DONE, reward_list = new List<RewardInfo>() };
            s.Account.PendingPack = 0;
            List<RewardInfo> rewards = Read<List<RewardInfo>>("adventure", "pack_rewards");
            foreach (RewardInfo ri in rewards)
                s.Account.Role.game_money += ri.Count;
            return new ReplyOpenAdvPacksResult { reward_list = rewards, gameMoney = s.Account.Role.game_money, Diamond = s.Account.Role.diamond, stamina = s.Account.Role.hp };
        });
        // 排行礼包每个账号一次, 奖励同宝箱
        On<RequestOpenRankPacks>(delegate(Session s, RequestOpenRankPacks req)
        {
            if (s.Account.RankPackTaken || s.Account.Role == null)
                return new ReplyOpenRankPacksResult { Result = ERROR_ALREADY_DONE, reward_list = new List<RewardInfo>() };
            s.Account.RankPackTaken = true;
            List<RewardInfo> rewards = Read<List<RewardInfo>>("adventure", "pack_rewards");
            foreach (RewardInfo ri in rewards)
                s.Account.Role.game_money += ri.Count;
            return new ReplyOpenRankPacksResult { reward_list = rewards, gameMoney = s.Account.Role.game_money, Diamond = s.Account.Role.diamond, stamina = s.Account.Role.hp };
        });
        On<RequestResetAdv>(delegate(Session s, RequestResetAdv req)
        {
            s.Account.StageIndex = 1;
            return new ReplyResetAdvResult { mGameMoney = s.Account.Role != null ? s.Account.Role.game_money : 0 };
        });
        // 跳关: 花 skip_price 金币, 进到下一关
        On<RequestSkipStage>(delegate(Session s, RequestSkipStage req)
        {
            ReplySkipStageResult r = new ReplySkipStageResult();
            int count = Read<List<MainStageDesc>>("adventure", "stages").Count;
            if (s.Account.StageIndex > count)
                r.Ret = ERROR_ALREADY_DONE;
            else if (!Pay(s.Account, Data.GetProperty("adventure").GetProperty("skip_price").GetInt32()))
                r.Ret = ERROR_NOT_ENOUGH_GOLD;
            else
                s.Account.StageIndex++;
            r.AfterStage = s.Account.StageIndex;
            r.LastStagePass = s.Account.StageIndex > count;
            r.FinishStageCount = s.Account.StageIndex - 1;
            r.money = s.Account.Role != null ? s.Account.Role.game_money : 0;
            return r;
        });
        On<RequestGetPacksInfo>((s, req) => new ReplyGetPacksInfo { stage_id = s.Account.StageIndex, rank_data = new CumulativeRankData() });
        // 复活: 第 n 次的花费是 relive 列表的第 n 项 (type 货币, num 价格)
        On<RequestGetReliveData>((s, req) => new ReplyGetReliveData { relive_data = new ReliveData { relive_consume_list = Read<List<ReliveConsume>>("adventure", "relive") } });
        On<RequestPlayerRelive>(delegate(Session s, RequestPlayerRelive req)
        {
            List<ReliveConsume> costs = Read<List<ReliveConsume>>("adventure", "relive");
            if (req.relive_count < 1 || req.relive_count > costs.Count)
                return new ReplyPlayerRelive { ret = ERROR_NOT_FOUND };
            ReliveConsume cost = costs[req.relive_count - 1];
            return new ReplyPlayerRelive { ret = Pay(s.Account, cost.num, cost.type) ? 0 : ERROR_NOT_ENOUGH_GOLD };
        });
        On<RequestSetAcceptChallenge>((s, req) => new ReplaySetAcceptChallengeReply { accept_challenge = s.Account.AcceptChallenge = req.accept_challenge });
        // 用掉的道具: 开始时已从账号里收下, 从这一局带进来的里划掉; 没带进来的道具不能用
        On<RequestSendUsedItems>(delegate(Session s, RequestSendUsedItems req)
        {
            foreach (InGameEffectData e in req.UsedEffectItems ?? new List<InGameEffectData>())
            {
                if (!s.Account.RoundItems.Remove(e.ID))
                    return new ReplySendUsedItem { nRet = ERROR_NOT_FOUND };
            }
            return new ReplySendUsedItem();
        });
        On<RequestAddInvitePartner>(delegate(Session s, RequestAddInvitePartner req)
        {
            if (!PlayerExists(req.accid))
                return new ReplyAddInvitePartnerResult { nRet = ERROR_NOT_FOUND };
            s.Account.Partners.Add(req.accid);
            return new ReplyAddInvitePartnerResult();
        });
        On<RequestDelInvitePartner>((s, req) => new ReplyDelInvitePartnerResult { nRet = s.Account.Partners.Remove(req.accid) ? 0 : ERROR_NOT_FOUND });
        // 可邀请的伙伴: 账号的联系人, 一页 InvitePageSize 个 (页从 0 起), 邀请免费
        On<RequestQueryInvitePartner>(delegate(Session s, RequestQueryInvitePartner req)
        {
            List<long> ids = new List<long>(s.Account.Contacts.Keys);
            ids.Sort();
            ReplyQueryInvitePartner r = new ReplyQueryInvitePartner { playerList = new List<MobilePlayerInvitePartnerInfo>(), cur_page_id = req.page_id, total_pages = (ids.Count + InvitePageSize - 1) / InvitePageSize };
            for (int i = req.page_id * InvitePageSize; i >= 0 && i < ids.Count && i < (req.page_id + 1) * InvitePageSize; i++)
            {
                UserInfoData c = CardOf(ids[i]);
                r.playerList.Add(new MobilePlayerInvitePartnerInfo { accid = ids[i], level = (int)c.level, charm = c.Popularity, dress_rank = c.clothRank, name = c.name, head_img = c.head_image, is_friend = s.Account.Contacts[ids[i]] == ContactFriend, is_invited = s.Account.Partners.Contains(ids[i]), cost_type = InviteFree });
            }
            return r;
        });
        // 进大厅: 主线冒险的进度
        On<RequestEnterLobbyInfo>(delegate(Session s, RequestEnterLobbyInfo req)
        {
            SimpleAdvInfo adv = new SimpleAdvInfo { passedMainAdvStage = s.Account.StageIndex - 1, curMainAdvName = Data.GetProperty("adventure").GetProperty("AdvName").GetString() };
            adv.isFinishedMainAdventure = s.Account.StageIndex > Read<List<MainStageDesc>>("adventure", "stages").Count;
            return new ReplayEnterLobbyInfoResult { mSimpleAdvInfo = adv };
        });
        RegisterShare();
    }
}
