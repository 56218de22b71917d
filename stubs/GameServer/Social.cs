// Stand-in for the game's server: contacts (friends, friend requests, contact slots), people around and in fate,
// hearts and friend bonuses, user cards, gifts, friend challenges and chat between accounts. Other players are the server's
// accounts and the non-player characters of ServerData.json ("social").
using System;
using System.Collections.Generic;
using System.Text.Json;

public partial class Account
{
    public Dictionary<long, int> Contacts = new Dictionary<long, int>();        // accid -> contact_member_type (1 好友, 2 偶像)
    public List<ContactRequestInfo> ContactRequests = new List<ContactRequestInfo>();
    public int ContactBuyCount;
    public Dictionary<long, DateTime> NextHeartTime = new Dictionary<long, DateTime>();
    public HashSet<long> FriendBonusTaken = new HashSet<long>();
    public HashSet<long> ReadChatIds = new HashSet<long>();
    public List<GiftItemInfo> GiftsSent = new List<GiftItemInfo>();
    public List<GiftItemInfo> GiftsReceived = new List<GiftItemInfo>();
    public List<SocialWeekChallengInfo> WeekChallenges = new List<SocialWeekChallengInfo>();
    public int ChallengeCountBought;                                            // 买来的名片挑战次数
}

// 发给好友的挑战: 收到的一方在挑战消息列表里看到 Msg
public class FriendChallenge
{
    public MyChallengeMsg Msg;
    public long To;
    public int SongId;
    public DateTime SentAt;
    public byte[] Buffer = new byte[0];                                         // 发出者这一局的存档 (PlayerSaveBuffer), 交结果前是空的
}

public partial class GameServer
{
    public const int ContactFriend = 1, ContactIdol = 2;
    private const int FriendBonusTimes = 5, FriendBonusGold = 10, ChallengeCountPrice = 100;
    private const int ChallengeRead = 1, ChallengeAccepted = 2;                // 挑战消息的状态, 0 未读

    private readonly List<FriendChallenge> mFriendChallenges = new List<FriendChallenge>();

    private readonly List<ChatMessage> mChats = new List<ChatMessage>();
    private long mNextChatId = 1;

    private JsonElement Social { get { return Data.GetProperty("social"); } }

    private JsonElement? FindNpc(long accid)
    {
        foreach (JsonElement npc in Social.GetProperty("npcs").EnumerateArray())
        {
            if (npc.GetProperty("accid").GetInt64() == accid)
                return npc;
        }
        return null;
    }

    private bool PlayerExists(long accid)
    {
        Account a = FindAccount(accid);
        return (a != null && a.Role != null) || FindNpc(accid).HasValue;
    }

    // 另一个玩家的资料 (账号或 NPC)
    private UserInfoData CardOf(long accid)
    {
        UserInfoData card = new UserInfoData();
        card.playerID = accid;
        Account a = FindAccount(accid);
        if (a != null && a.Role != null)
        {
            card.name = a.Role.nick;
            card.gender = a.Role.profile_sex;
            card.level = a.Role.level;
            card.Popularity = a.Role.Charm;
            card.clothRank = a.Role.clothRank;
            card.head_image = a.Role.profile_pic_sm;
            return card;
        }
        JsonElement? npc = FindNpc(accid);
        if (!npc.HasValue)
            return null;
        card.name = npc.Value.GetProperty("nick").GetString();
        card.gender = npc.Value.GetProperty("sex").GetInt32();
        card.level = npc.Value.GetProperty("level").GetInt32();
        card.Popularity = npc.Value.GetProperty("charm").GetInt32();
        card.clothRank = npc.Value.GetProperty("cloth_rank").GetInt32();
        card.starSum = npc.Value.GetProperty("star_sum").GetInt32();
        card.sign = npc.Value.GetProperty("sign").GetString();
        return card;
    }

    private ContactInfo ContactOf(Account self, long accid)
    {
        UserInfoData card = CardOf(accid);
        ContactInfo c = new ContactInfo();
        c.accid = accid;
        c.nick = card.name;
        c.sex = card.gender;
        c.level = (int)card.level;
        c.charm = card.Popularity;
        c.cloth_rank = card.clothRank;
        c.star_sum = card.starSum;
        c.head_img = card.head_image;
        c.is_accept_heart = true;
        DateTime next;
        c.next_send_heart_time = new BaseUtil.time_t(self.NextHeartTime.TryGetValue(accid, out next) ? next : DateTime.UtcNow);
        c.contact_type = self.Contacts[accid];
        return c;
    }

    private static void AddContact(Account a, long peer, int memberType)
    {
        if (a != null)
            a.Contacts[peer] = memberType;
    }

    private int ContactLimit(Account a)
    {
        JsonElement conf = Social.GetProperty("contact_config");
        return conf.GetProperty("default").GetInt32() + a.ContactBuyCount * conf.GetProperty("buy_num").GetInt32();
    }

    private List<ChatMessage> Conversation(long a, long b)
    {
        return mChats.FindAll(m => (m.from_accid == a && m.to_accid == b) || (m.from_accid == b && m.to_accid == a));
    }

    private void RegisterSocial()
    {
        mSeeders.Add(delegate(Account account)
        {
            foreach (JsonElement id in Social.GetProperty("friends").EnumerateArray())
                account.Contacts[id.GetInt64()] = ContactFriend;
            account.WeekChallenges = Read<List<SocialWeekChallengInfo>>("week_challenges", "list");
            foreach (SocialWeekChallengInfo c in account.WeekChallenges)
                c.myChaMsgData.PlayerName = CardOf(c.myChaMsgData.PlayerId).name;
        });

        On<RequestAddFriendRequestPreCheck>(delegate(Session s, RequestAddFriendRequestPreCheck req)
        {
            ReplyAddFriendRequestPreCheck reply = new ReplyAddFriendRequestPreCheck();
            JsonElement conf = Social.GetProperty("contact_config");
            reply.config = new ContactConfig();
            reply.config.contact_num_default = conf.GetProperty("default").GetInt32();
            reply.config.contact_num_max = conf.GetProperty("max").GetInt32();
            reply.config.contact_num_buy_num = conf.GetProperty("buy_num").GetInt32();
            reply.config.contact_num_buy_price = conf.GetProperty("buy_price").GetInt32();
            reply.contact_num = s.Account.Contacts.Count;
            reply.contact_num_buy = s.Account.ContactBuyCount;
            return reply;
        });

        // 对账号: 请求出现在对方的好友请求里; 对 NPC: 直接成为联系人
        On<RequestAddFriendRequest>(delegate(Session s, RequestAddFriendRequest req)
        {
            ReplyAddFriendRequestResult reply = new ReplyAddFriendRequestResult();
            if (s.Account.Role == null)
                reply.nRet = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
            else if (req.peer_accid == s.Account.AccountId || !PlayerExists(req.peer_accid))
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
            else if (s.Account.Contacts.Count >= ContactLimit(s.Account))
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_INVITE_LIMIT;
            else
            {
                Account peer = FindAccount(req.peer_accid);
                if (peer == null)
                    AddContact(s.Account, req.peer_accid, req.contact_member_type);
                else
                {
                    peer.ContactRequests.RemoveAll(r => r.accid == s.Account.AccountId);
                    ContactRequestInfo info = new ContactRequestInfo();
                    info.request_type = req.contact_member_type;
                    info.accid = s.Account.AccountId;
                    info.nick_name = s.Account.Role.nick;
                    info.head_img = s.Account.Role.profile_pic_sm;
                    info.text = req.text;
                    info.create_time = new BaseUtil.time_t(DateTime.UtcNow);
                    info.FdContactType = req.contact_member_type;
                    peer.ContactRequests.Add(info);
                }
            }
            return reply;
        });

        On<RequestContactGetRequest>(delegate(Session s, RequestContactGetRequest req)
        {
            ReplyContactGetRequest reply = new ReplyContactGetRequest();
            reply.requests = s.Account.ContactRequests;
            return reply;
        });

        On<RequestAddFriendResponse>(delegate(Session s, RequestAddFriendResponse req)
        {
            ReplyAddFriendResponseResult reply = new ReplyAddFriendResponseResult();
            if (s.Account.ContactRequests.RemoveAll(r => r.accid == req.from_accid) == 0)
            {
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
                return reply;
            }
            if (req.accept)
            {
                AddContact(s.Account, req.from_accid, req.contact_member_type);
                AddContact(FindAccount(req.from_accid), s.Account.AccountId, req.contact_member_type);
            }
            return reply;
        });

        On<Request_DelFriend>(delegate(Session s, Request_DelFriend req)
        {
            ReplyDelFriendResult reply = new ReplyDelFriendResult();
            if (!s.Account.Contacts.Remove(req.peer_accid))
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_PLAYER_NOT_FRIEND;
            else
            {
                Account peer = FindAccount(req.peer_accid);
                if (peer != null)
                    peer.Contacts.Remove(s.Account.AccountId);
            }
            return reply;
        });

        // 联系人列表的一页: contact_type 0 好友 1 偶像; sex 0 全部 1 男 2 女
        On<Request_GetContacts>(delegate(Session s, Request_GetContacts req)
        {
            ReplyGetContactsResult reply = new ReplyGetContactsResult();
            reply.Contacts = new List<ContactInfo>();
            int memberType = req.contact_type == 1 ? ContactIdol : ContactFriend;
            List<ContactInfo> all = new List<ContactInfo>();
            foreach (KeyValuePair<long, int> c in s.Account.Contacts)
            {
                if (c.Value != memberType)
                    continue;
                ContactInfo info = ContactOf(s.Account, c.Key);
                if (req.sex == 0 || info.sex == req.sex)
                    all.Add(info);
            }
            all.Sort((a, b) => a.accid.CompareTo(b.accid));
            reply.TotalCount = all.Count;
            for (int i = Math.Max(0, req.from); i < all.Count && i < req.from + req.count; i++)
                reply.Contacts.Add(all[i]);
            return reply;
        });

        On<Request_BuyContactNum>(delegate(Session s, Request_BuyContactNum req)
        {
            ReplyBuyContactNumResult reply = new ReplyBuyContactNumResult();
            if (s.Account.Role == null)
            {
                reply.nRet = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
                return reply;
            }
            JsonElement conf = Social.GetProperty("contact_config");
            int price = conf.GetProperty("buy_price").GetInt32();
            if (ContactLimit(s.Account) + conf.GetProperty("buy_num").GetInt32() > conf.GetProperty("max").GetInt32())
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_INVITE_LIMIT;
            else if (!Pay(s.Account, price, 2))
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_DIAMOND;
            else
                s.Account.ContactBuyCount++;
            reply.curr_diamond = s.Account.Role.diamond;
            return reply;
        });

        // 附近的人: NPC (openid 为空时全部)
        On<RequestGetNearbyPlayerInfo>(delegate(Session s, RequestGetNearbyPlayerInfo req)
        {
            ReplyGetNearbyPlayerInfo reply = new ReplyGetNearbyPlayerInfo();
            reply.playerList = new List<SocialPeopleAround>();
            foreach (JsonElement npc in Social.GetProperty("npcs").EnumerateArray())
            {
                long id = npc.GetProperty("accid").GetInt64();
                string openid = "npc" + id;
                if (req.openid_list != null && req.openid_list.Count > 0 && !req.openid_list.Contains(openid))
                    continue;
                SocialPeopleAround p = new SocialPeopleAround();
                p.qq = id;
                p.openid = openid;
                p.nick = npc.GetProperty("nick").GetString();
                p.charm = npc.GetProperty("charm").GetInt32();
                p.level = npc.GetProperty("level").GetInt32();
                int type;
                p.frdContactType = s.Account.Contacts.TryGetValue(id, out type) ? type : 0;
                reply.playerList.Add(p);
            }
            return reply;
        });

        // 缘分的人: 一个还不是联系人的 NPC
        On<RequestGetRandomPlayerInfo>(delegate(Session s, RequestGetRandomPlayerInfo req)
        {
            ReplyGetRandomPlayerInfo reply = new ReplyGetRandomPlayerInfo();
            reply.playerList = new List<SocialPeopleInFate>();
            reply.boxInfo = Social.GetProperty("fate_box").GetString();
            List<JsonElement> strangers = new List<JsonElement>();
            foreach (JsonElement npc in Social.GetProperty("npcs").EnumerateArray())
            {
                if (!s.Account.Contacts.ContainsKey(npc.GetProperty("accid").GetInt64()))
                    strangers.Add(npc);
            }
            if (strangers.Count > 0)
            {
                JsonElement npc = strangers[mRandom.Next(strangers.Count)];
                SocialPeopleInFate p = new SocialPeopleInFate();
                p.qq = npc.GetProperty("accid").GetInt64();
                p.nick = npc.GetProperty("nick").GetString();
                reply.playerList.Add(p);
            }
            return reply;
        });

        On<RequestSendHeart>(delegate(Session s, RequestSendHeart req)
        {
            ReplySendHeartResult reply = new ReplySendHeartResult();
            reply.FriendAccid = req.FriendAccid;
            DateTime next;
            if (s.Account.Role == null)
                reply.nRet = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
            else if (!s.Account.Contacts.ContainsKey(req.FriendAccid))
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_PLAYER_NOT_FRIEND;
            else if (s.Account.NextHeartTime.TryGetValue(req.FriendAccid, out next) && next > DateTime.UtcNow)
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_SENDHEART_COOLDOWN;
            else
            {
                s.Account.NextHeartTime[req.FriendAccid] = DateTime.UtcNow.AddHours(1);
                s.Account.Role.friendship_point += 1;
                reply.NextTime = new BaseUtil.time_t(s.Account.NextHeartTime[req.FriendAccid]);
                reply.friendShipPoint = s.Account.Role.friendship_point;
            }
            return reply;
        });

        On<RequestReceiveFriendLoginBonus>(delegate(Session s, RequestReceiveFriendLoginBonus req)
        {
            ReplyReceiveFriendLoginBonus reply = new ReplyReceiveFriendLoginBonus();
            reply.FriendId = req.FriendId;
            if (s.Account.Role == null)
                reply.ReceiveResult = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
            else if (!s.Account.Contacts.ContainsKey(req.FriendId))
                reply.ReceiveResult = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_PLAYER_NOT_FRIEND;
            else if (s.Account.FriendBonusTaken.Count >= FriendBonusTimes || !s.Account.FriendBonusTaken.Add(req.FriendId))
                reply.ReceiveResult = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_ALREADT_TAKE_LOGIN_BONUS;
            else
            {
                s.Account.Role.game_money += FriendBonusGold;
                reply.FriendBonusMoneyCount = FriendBonusGold;
            }
            if (s.Account.Role != null)
            {
                reply.RemainReceiveBonusTimes = FriendBonusTimes - s.Account.FriendBonusTaken.Count;
                reply.TotalGold = s.Account.Role.game_money;
            }
            return reply;
        });

        On<RequestInviteFriendLogin>(delegate(Session s, RequestInviteFriendLogin req)
        {
            ReplyInviteFriendLogin reply = new ReplyInviteFriendLogin();
            reply.FriendId = req.FriendId;
            if (!s.Account.Contacts.ContainsKey(req.FriendId))
                reply.InviteResult = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_PLAYER_NOT_FRIEND;
            else if (s.Account.Role != null)
            {
                reply.gold = s.Account.Role.game_money;
                reply.diamond = s.Account.Role.diamond;
            }
            return reply;
        });

        On<RequestGetContactCardInfo>(delegate(Session s, RequestGetContactCardInfo req)
        {
            ReplyCardInfoResult reply = new ReplyCardInfoResult();
            reply.cardInfo = CardOf(req.friendId);
            if (reply.cardInfo == null)
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
            else
            {
                int type;
                reply.cardInfo.contact_type = s.Account.Contacts.TryGetValue(req.friendId, out type) ? type : 0;
                FillLover(s.Account, reply.cardInfo);
            }
            return reply;
        });

        On<RequestBuyChallengeCount>(delegate(Session s, RequestBuyChallengeCount req)
        {
            ReplyBuyChallengeCount reply = new ReplyBuyChallengeCount();
            if (s.Account.Role == null)
                reply.nRet = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
            else if (!Pay(s.Account, ChallengeCountPrice))
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_MONEY;
            else
                s.Account.ChallengeCountBought++;
            if (s.Account.Role != null)
                reply.game_money = s.Account.Role.game_money;
            return reply;
        });

        On<RequestQuerryGiftsInfo>(delegate(Session s, RequestQuerryGiftsInfo req)
        {
            ReplyQuerryGiftsInfo reply = new ReplyQuerryGiftsInfo();
            UserInfoData card = CardOf(req.playerID);
            if (card == null)
            {
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
                return reply;
            }
            Account a = FindAccount(req.playerID);
            reply.playerID = req.playerID;
            reply.name = card.name;
            reply.gender = card.gender;
            reply.level = card.level;
            reply.popularity = card.Popularity;
            reply.gifts_sended_list = a != null ? a.GiftsSent : new List<GiftItemInfo>();
            reply.gifts_recved_list = a != null ? a.GiftsReceived : new List<GiftItemInfo>();
            return reply;
        });

        On<RequestQuerryGiftsStoreData>(delegate(Session s, RequestQuerryGiftsStoreData req)
        {
            ReplyQuerryGiftsStoreData reply = new ReplyQuerryGiftsStoreData();
            reply.gifts_data_list = new List<GiftItemData>();
            foreach (JsonElement g in Social.GetProperty("gifts").EnumerateArray())
                reply.gifts_data_list.Add(GiftOf(g));
            reply.can_send = PlayerExists(req.playerID) ? 1 : 0;
            return reply;
        });

        // 送礼: 扣金币或钻石, 记入双方的礼物记录, 收礼的账号人气和魅力上涨
        On<RequestSendGift>(delegate(Session s, RequestSendGift req)
        {
            ReplySendGift reply = new ReplySendGift();
            GiftItemData gift = null;
            foreach (JsonElement g in Social.GetProperty("gifts").EnumerateArray())
            {
                if (g.GetProperty("id").GetInt32() == req.giftID)
                    gift = GiftOf(g);
            }
            if (s.Account.Role == null)
            {
                reply.nRet = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
                return reply;
            }
            MobileCharInfo role = s.Account.Role;
            if (gift == null || !PlayerExists(req.playerID))
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
            else if (!Pay(s.Account, gift.currency_count, gift.currency_type))
                reply.nRet = (int)(gift.currency_type == 2 ? MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_DIAMOND : MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_MONEY);
            else
            {
                GiftItemInfo sent = new GiftItemInfo();
                sent.player_id = req.playerID;
                sent.player_name = CardOf(req.playerID).name;
                sent.gift_img_url = gift.gift_img_url;
                s.Account.GiftsSent.Add(sent);
                Account peer = FindAccount(req.playerID);
                if (peer != null)
                {
                    GiftItemInfo recv = new GiftItemInfo();
                    recv.player_id = s.Account.AccountId;
                    recv.player_name = role.nick;
                    recv.gift_img_url = gift.gift_img_url;
                    peer.GiftsReceived.Add(recv);
                    int care;
                    peer.RankScores.TryGetValue((int)RankType.RankPopularity, out care);
                    peer.RankScores[(int)RankType.RankPopularity] = care + gift.careValue;
                    peer.Role.Charm += gift.charmValue;
                }
                reply.week_careValue = gift.careValue;
                reply.week_charmValue = gift.charmValue;
                reply.can_send = 1;
            }
            reply.player_gold_count = role.game_money;
            reply.player_diamond_count = role.diamond;
            return reply;
        });

        // 名片上的挑战列表: 曲库里的歌
        On<RequestGetUserCardChallListMsg>(delegate(Session s, RequestGetUserCardChallListMsg req)
        {
            ReplyGetUserCardChallListMsg reply = new ReplyGetUserCardChallListMsg();
            reply.user_card_challenge_info = new List<UserCardChallengeInfo>();
            if (!PlayerExists(req.pstid))
            {
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
                return reply;
            }
            foreach (JsonElement song in Data.GetProperty("songs").GetProperty("list").EnumerateArray())
            {
                UserCardChallengeInfo info = new UserCardChallengeInfo();
                info.song_id = song.GetProperty("song_id").GetInt32();
                info.song_name = song.GetProperty("path").GetString();
                reply.user_card_challenge_info.Add(info);
            }
            reply.max_chall_times = Data.GetProperty("user_card_challenge_times").GetInt32() + s.Account.ChallengeCountBought;
            reply.gold_to_refresh = ChallengeCountPrice;
            reply.max_chall_time_expired = ChallengesLeft(s.Account) <= 0;
            return reply;
        });

        RegisterChat();
        RegisterChallengeFriend();
    }

    private int ChaFrdStamina { get { return Data.GetProperty("challenge_friend").GetProperty("stamina_cost").GetInt32(); } }

    // 今天还能发出的挑战次数
    private int ChallengesLeft(Account a)
    {
        int sent = mFriendChallenges.FindAll(c => c.Msg.PlayerId == a.AccountId && c.SentAt.Date == DateTime.UtcNow.Date).Count;
        return Data.GetProperty("user_card_challenge_times").GetInt32() + a.ChallengeCountBought - sent;
    }

    // 曲库里的一首歌 (id 0: 随机一首)
    private JsonElement? Song(int id)
    {
        List<JsonElement> songs = new List<JsonElement>(Data.GetProperty("songs").GetProperty("list").EnumerateArray());
        int i = id == 0 ? mRandom.Next(songs.Count) : songs.FindIndex(e => e.GetProperty("song_id").GetInt32() == id);
        return i < 0 ? (JsonElement?)null : songs[i];
    }

    // 挑战好友: 对手要在并接受挑战, 今天还有次数, 体力够
    private int ChaFrdCheck(Account a, long rival)
    {
        if (a.Role == null || rival == a.AccountId || !PlayerExists(rival))
            return (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
        Account r = FindAccount(rival);
        if (r != null && !r.AcceptChallenge)
            return (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_PLAYER_CLOSED_CHALLENGE;
        if (ChallengesLeft(a) <= 0)
            return (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_CONTACT_CHALLENGE_TODAY_DONE;
        return a.Role.hp < ChaFrdStamina ? (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_HP : 0;
    }

    // 接受挑战: 要有这条未接受的挑战, 体力够
    private int AcceptCheck(Account a, FriendChallenge c)
    {
        if (c == null)
            return (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_HAVENOT_CONTACT_CHALLENGE;
        if (c.Msg.ChallengeStatus == ChallengeAccepted)
            return ERROR_ALREADY_DONE;
        return a.Role.hp < ChaFrdStamina ? (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_HP : 0;
    }

    private void RegisterChallengeFriend()
    {
        // 预检: 服务器选一首歌
        On<RequestChaFrdPreCheckMsg>(delegate(Session s, RequestChaFrdPreCheckMsg req)
        {
            CEventChaFrdPreCheckResult reply = new CEventChaFrdPreCheckResult();
            reply.nRet = ChaFrdCheck(s.Account, req.rivalID);
            if (reply.nRet != 0)
                return reply;
            JsonElement song = Song(0).Value;
            reply.SongId = song.GetProperty("song_id").GetInt32();
            reply.songName = song.GetProperty("path").GetString();
            reply.stamina = s.Account.Role.hp;
            reply.lastRecover = s.Account.Role.last_recover;
            return reply;
        });

        // 自选歌曲的预检: 回对手在这首歌上的最高分
        On<RequestChaFrdSelectedSongPreCheckMsg>(delegate(Session s, RequestChaFrdSelectedSongPreCheckMsg req)
        {
            CEventChaFrdSelectedSongPreCheckResult reply = new CEventChaFrdSelectedSongPreCheckResult();
            JsonElement? song = Song(req.song_id);
            reply.nRet = song == null ? (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT : ChaFrdCheck(s.Account, req.rivalID);
            if (reply.nRet != 0)
                return reply;
            reply.SongId = req.song_id;
            reply.songName = song.Value.GetProperty("path").GetString();
            reply.stamina = s.Account.Role.hp;
            reply.lastRecover = s.Account.Role.last_recover;
            Account rival = FindAccount(req.rivalID);
            if (rival != null)
                rival.BestScores.TryGetValue(req.song_id, out reply.rival_score);
            return reply;
        });

        // 发出挑战: 扣体力, 挑战留在服务器上给对方看
        On<RequestChaFrdMsg>(delegate(Session s, RequestChaFrdMsg req)
        {
            CEventChaFrdResult reply = new CEventChaFrdResult();
            JsonElement? song = Song(req.songId);
            reply.nRet = song == null ? (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT : ChaFrdCheck(s.Account, req.rivalID);
            if (reply.nRet != 0)
                return reply;
            MobileCharInfo role = s.Account.Role;
            role.hp -= ChaFrdStamina;
            FriendChallenge c = new FriendChallenge { To = req.rivalID, SongId = req.songId, SentAt = DateTime.UtcNow };
            c.Msg = new MyChallengeMsg { ChallengeMsgId = mFriendChallenges.Count + 1, PlayerId = s.Account.AccountId, PlayerName = role.nick, PlayerSex = role.profile_sex, HeadImage = role.profile_pic_sm, SongName = song.Value.GetProperty("path").GetString(), Difficulty = req.difficulty };
            mFriendChallenges.Add(c);
            reply.SongId = req.songId;
            reply.stamina = role.hp;
            reply.lastRecover = role.last_recover;
            reply.game_money = role.game_money;
            reply.diamond = role.diamond;
            return reply;
        });

        On<RequestMyChallengeMsgList>(delegate(Session s, RequestMyChallengeMsgList req)
        {
            ReplyMyChallengeMsgList reply = new ReplyMyChallengeMsgList();
            reply.itemList = mFriendChallenges.FindAll(c => c.To == s.Account.AccountId).ConvertAll(c => c.Msg);
            return reply;
        });

        On<RequestReadChallengeMsg>(delegate(Session s, RequestReadChallengeMsg req)
        {
            ReplyReadChallengeMsg reply = new ReplyReadChallengeMsg { ChallengeMsgId = req.ChallengeMsgId };
            FriendChallenge c = mFriendChallenges.Find(f => f.To == s.Account.AccountId && f.Msg.ChallengeMsgId == req.ChallengeMsgId);
            if (c == null)
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_HAVENOT_CONTACT_CHALLENGE;
            else
            {
                c.Msg.ChallengeStatus = Math.Max(c.Msg.ChallengeStatus, ChallengeRead);
                reply.TotalFriendShipPoint = s.Account.Role.friendship_point;
                reply.TotalGold = s.Account.Role.game_money;
            }
            return reply;
        });

        // 接受挑战: request_id 是挑战消息的编号, 回复取自留下的挑战
        On<RequestAcceptChaFrdPreCheckMsg>(delegate(Session s, RequestAcceptChaFrdPreCheckMsg req)
        {
            FriendChallenge c = mFriendChallenges.Find(f => f.To == s.Account.AccountId && f.Msg.PlayerId == req.rivalID && f.Msg.ChallengeMsgId == req.request_id);
            CEventAcceptChaFrdPreCheckResult reply = new CEventAcceptChaFrdPreCheckResult { nRet = AcceptCheck(s.Account, c) };
            if (reply.nRet == 0)
            {
                reply.SongId = c.SongId;
                reply.SongName = c.Msg.SongName;
                reply.difficulty = c.Msg.Difficulty;
            }
            return reply;
        });

        On<RequestAcceptChaFrdMsg>(delegate(Session s, RequestAcceptChaFrdMsg req)
        {
            FriendChallenge c = mFriendChallenges.Find(f => f.To == s.Account.AccountId && f.Msg.PlayerId == req.rivalID && f.Msg.ChallengeMsgId == req.request_id);
            CEventAcceptChaFrdResult reply = new CEventAcceptChaFrdResult { nRet = AcceptCheck(s.Account, c) };
            if (reply.nRet == 0)
            {
                s.Account.Role.hp -= ChaFrdStamina;
                c.Msg.ChallengeStatus = ChallengeAccepted;
                reply.playerSaveBufferBinary = c.Buffer;
                reply.SongId = c.SongId;
                reply.SongName = c.Msg.SongName;
                reply.difficulty = c.Msg.Difficulty;
            }
            return reply;
        });
    }

    private static GiftItemData GiftOf(JsonElement g)
    {
        GiftItemData gift = new GiftItemData();
        gift.id = g.GetProperty("id").GetInt32();
        gift.name = g.GetProperty("name").GetString();
        gift.currency_type = g.GetProperty("currency_type").GetInt32();
        gift.currency_count = g.GetProperty("currency_count").GetInt32();
        gift.careValue = g.GetProperty("care").GetInt32();
        gift.charmValue = g.GetProperty("charm").GetInt32();
        return gift;
    }

    private void RegisterChat()
    {
        // 回复整段对话, 刚发的在最后
        On<RequestChatSendMsg>(delegate(Session s, RequestChatSendMsg req)
        {
            ReplyChatSendMsg reply = new ReplyChatSendMsg();
            if (!PlayerExists(req.target_accid) || string.IsNullOrEmpty(req.text))
                reply.nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
            else
            {
                ChatMessage m = new ChatMessage();
                m.msg_id = mNextChatId++;
                m.from_accid = s.Account.AccountId;
                m.to_accid = req.target_accid;
                m.text = req.text;
                mChats.Add(m);
                reply.new_messages = Conversation(s.Account.AccountId, req.target_accid);
            }
            return reply;
        });

        // 对方发来而自己还没确认的消息
        On<RequestChatGetNewMsg>(delegate(Session s, RequestChatGetNewMsg req)
        {
            ReplyChatGetNewMsg reply = new ReplyChatGetNewMsg();
            Account me = s.Account;
            reply.new_messages = mChats.FindAll(m => m.from_accid == req.peer_accid && m.to_accid == me.AccountId && !me.ReadChatIds.Contains(m.msg_id));
            return reply;
        });

        On<RequestChatConfirmMsg>(delegate(Session s, RequestChatConfirmMsg req)
        {
            if (req.msg_ids != null)
                s.Account.ReadChatIds.UnionWith(req.msg_ids);
            return new ReplyChatConfirmMsg();
        });

        // 每个聊天对象一条: 最后一条消息和未读数, 最新的在前
        On<RequestChatGetRecentMsg>(delegate(Session s, RequestChatGetRecentMsg req)
        {
            ReplyChatGetRecentMsg reply = new ReplyChatGetRecentMsg();
            reply.recent_messages = new List<RecentChatMessage>();
            reply.recent_contacts = new List<SocialUserBriefInfo>();
            long me = s.Account.AccountId;
            for (int i = mChats.Count - 1; i >= 0; i--)
            {
                ChatMessage m = mChats[i];
                if (m.from_accid != me && m.to_accid != me)
                    continue;
                long peer = m.from_accid == me ? m.to_accid : m.from_accid;
                if (reply.recent_messages.Exists(r => r.peer_accid == peer))
                    continue;
                RecentChatMessage recent = new RecentChatMessage();
                recent.peer_accid = peer;
                recent.peer_nick = CardOf(peer).name;
                recent.last_message = m;
                reply.recent_messages.Add(recent);
                SocialUserBriefInfo brief = new SocialUserBriefInfo();
                brief.accid = peer;
                brief.nick = recent.peer_nick;
                brief.head_img = CardOf(peer).head_image;
                reply.recent_contacts.Add(brief);
            }
            reply.recent_challs = s.Account.WeekChallenges;
            return reply;
        });

        On<RequestGetNewMsgCount>(delegate(Session s, RequestGetNewMsgCount req)
        {
            ReplyGetNewMsgCount reply = new ReplyGetNewMsgCount();
            reply.new_friend_request_num = s.Account.ContactRequests.Count;
            reply.new_chat_msg_num = UnreadChats(s.Account);
            reply.new_friend_reward_num = s.Account.Mails.FindAll(m => m.MailItemType == (int)MailType.MAILTYPE_FRIEND_POINT).Count;
            reply.new_system_msg_num = s.Account.Mails.FindAll(m => m.MailItemType == (int)MailType.MAILTYPE_SYSTEM).Count;
            reply.mailPanle_data = MailPanel(s.Account);
            return reply;
        });

        On<RequestGetChaMsgList>(delegate(Session s, RequestGetChaMsgList req)
        {
            ReplyGetChaMsgListResult reply = new ReplyGetChaMsgListResult();
            reply.MsgListInfos = new List<WeekChaMsgInfo>(s.Account.WeekChallenges);
            reply.max_chall_times = Data.GetProperty("week_challenges").GetProperty("max_chall_times").GetInt32();
            reply.gold_to_refresh = Data.GetProperty("week_challenges").GetProperty("gold_to_refresh").GetInt32();
            return reply;
        });
    }

    // 未读消息数 (所有人发来的)
    private int UnreadChats(Account me)
    {
        return mChats.FindAll(m => m.to_accid == me.AccountId && !me.ReadChatIds.Contains(m.msg_id)).Count;
    }
}
