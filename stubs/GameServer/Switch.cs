// Stand-in for the game's server: the requests the client sends before switching screens (echo, world map,
// world match types and versus list, weekly challenge levels, chat history, astrology fragments, friendship
// rewards), answered from what the server keeps (seeded from ServerData.json).
using System;
using System.Collections.Generic;

public partial class GameServer
{
    private void RegisterSwitch()
    {
        On<RequestTestEcho>(delegate(Session s, RequestTestEcho req)
        {
            ReplyTestEcho reply = new ReplyTestEcho();
            reply.message = req.message;
            return reply;
        });

        On<RequestGetWorldMapInfo>((s, req) => new ReplyGetWorldMapInfo());

        On<RequestGetWorldMatchTypeInfoMsg>(delegate(Session s, RequestGetWorldMatchTypeInfoMsg req)
        {
            ReplyWorldMatchTypeResultMsg reply = new ReplyWorldMatchTypeResultMsg();
            // 按等级分: 新手 / 高手 / 大师
            List<int> levels = Read<List<int>>("world_match_levels");
            foreach (Account a in mAccounts.Values)
            {
                if (a.Role == null)
                    continue;
                if (a.Role.level < levels[0])
                    reply.newbiePlayerCount++;
                else if (a.Role.level < levels[1])
                    reply.superiorPlayerCount++;
                else
                    reply.masterPlayerCount++;
            }
            reply.resultListCount = s.Account.Versus.FindAll(v => v.IsFinished != 0).Count;
            return reply;
        });

        On<RequestGetVersusListMsg>(delegate(Session s, RequestGetVersusListMsg req)
        {
            ReplyVersusListResultMsg reply = new ReplyVersusListResultMsg();
            reply.VersusListInfos = s.Account.Versus;
            foreach (VersusListItemMsgInfo v in reply.VersusListInfos)
            {
                if (s.Account.Role != null)
                {
                    v.SelfName = s.Account.Role.nick;
                    v.SelfPlayerId = s.Account.AccountId;
                }
            }
            return reply;
        });

        On<RequestWeeklyChallengeLevelList>(delegate(Session s, RequestWeeklyChallengeLevelList req)
        {
            ReplyWeeklyChallengeLevelList reply = new ReplyWeeklyChallengeLevelList();
            reply.levels = Read<List<WeeklyChallengeLevelInfo>>("weekly_challenge");
            return reply;
        });

        On<RequestWeeklyChalMusicListLastTime>(delegate(Session s, RequestWeeklyChalMusicListLastTime req)
        {
            ReplyWeeklyChalMusicListLastTime reply = new ReplyWeeklyChalMusicListLastTime();
            reply.levels = Read<List<WeeklyChallengeLevelInfo>>("weekly_challenge_last");
            if (s.Account.Role != null)
            {
                reply.userMoneyNum = s.Account.Role.game_money;
                reply.userDiamondNum = s.Account.Role.diamond;
            }
            return reply;
        });

        // 与某人的聊天记录
        On<RequestGetPlayerChat>(delegate(Session s, RequestGetPlayerChat req)
        {
            ReplyGetPlayerChatResult reply = new ReplyGetPlayerChatResult();
            reply.contentList = new List<ChatContentInfo>();
            foreach (ChatMessage m in Conversation(s.Account.AccountId, req.PlayerId))
            {
                ChatContentInfo c = new ChatContentInfo();
                c.PlayerId = m.from_accid;
                c.Text = m.text;
                reply.contentList.Add(c);
            }
            reply.avata = RankAvatar(req.PlayerId);
            UserInfoData card = CardOf(req.PlayerId);
            if (card != null)
                reply.clothRank = card.clothRank;
            return reply;
        });

        On<RequestGetAstrologyFragmentList>(delegate(Session s, RequestGetAstrologyFragmentList req)
        {
            ReplyGetAstroloyFragmentList reply = Read<ReplyGetAstroloyFragmentList>("astrology");
            return reply;
        });

        // 友情点抽奖: 这一抽奖类型 (DrawType) 在 friendship_rewards 里有奖励时开放
        On<RequestGetFriendShipRewardList>(delegate(Session s, RequestGetFriendShipRewardList req)
        {
            Reply_GetFriendShipRewardList reply;
            if (!Read<Dictionary<int, Reply_GetFriendShipRewardList>>("friendship_rewards").TryGetValue(req.DrawType, out reply))
                reply = new Reply_GetFriendShipRewardList { RewardList = new List<LotteryRewardInfo>() };
            reply.Open = reply.RewardList.Count > 0 ? 1 : 0;
            reply.FriendShipPoint = s.Account.Role != null ? s.Account.Role.friendship_point : 0;
            return reply;
        });
    }
}
