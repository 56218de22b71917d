// Stand-in for the game's server: world match rounds, the result of one versus and a sent versus score, from
// ServerData.json, the request and the account's role; pairing with another player and the start of a match.
using System.Collections.Generic;
using System.Text.Json;

public partial class Account
{
    public WorldMatchInfoData WorldMatchRound;                              // 配对好的场次, 开始时收报名费
    public List<VersusListItemMsgInfo> Versus;                              // 对战列表: 配对时加入, 上报时记分, 看过结果的除去
}

public partial class GameServer
{
    private long mNextVersusId = 100;                                       // 配对新建的对战 id (versus_list 里的在它之下)

    private void RegisterWorldMatch()
    {
        mSeeders.Add(a => a.Versus = Read<List<VersusListItemMsgInfo>>("versus_list"));
        On<RequsetGetWorldMatchRoundListInfoMsg>((s, req) => new ReplyWorldMatchRoundListResultMsg { matchRoundList = Read<List<WorldMatchInfoData>>("world_match_rounds") });

        // 对战结果: 自己一方是账号的角色
        On<RequestGetVersusResultMsg>(delegate(Session s, RequestGetVersusResultMsg req)
        {
            ReplyVersusResultResultMsg reply = new ReplyVersusResultResultMsg();
            VersusListItemMsgInfo v = s.Account.Versus.Find(i => i.VersusId == req.versusId);
            if (v == null || s.Account.Role == null)
            {
                reply.Ret = ERROR_NOT_FOUND;
                return reply;
            }
            VersusResultDataInfo r = new VersusResultDataInfo();
            r.versusId = v.VersusId;
            r.songName = v.SongName;
            r.worldMatchScore = s.Account.Role.worldMatchScore;
            r.gold = s.Account.Role.game_money;
            r.diamonds = s.Account.Role.diamond;
            r.selfData = new VersusResultPlayerDataInfo { selfName = s.Account.Role.nick, photoUrl = s.Account.PicUrl, score = v.SelfScore, whetherWin = v.WinOrNot, rank = v.WinOrNot != 0 ? 1 : 2, playerID = s.Account.AccountId, playSex = s.Account.Role.profile_sex };
            r.rivalData = new VersusResultPlayerDataInfo { selfName = v.RivalName, photoUrl = v.RivalPhotoUrl, score = v.RivalScore, whetherWin = v.WinOrNot != 0 ? 0 : 1, rank = v.WinOrNot != 0 ? 2 : 1, playerID = v.RivalPlayerId };
            reply.versusResult = r;
            if (v.IsFinished != 0)
                s.Account.Versus.Remove(v);
            return reply;
        });

        // 上报的世界赛成绩: 自己一方是账号的角色和上报的分数; 这一场对战以对手的世界赛积分 (账号的, 或种子玩家的) 结束
        On<RequestSendWorldVSResult>(delegate(Session s, RequestSendWorldVSResult req)
        {
            ReplyWorldVSResultReply reply = new ReplyWorldVSResultReply();
            if (s.Account.Role == null || req.result == null || req.result.game_result == null)
            {
                reply.result = ERROR_NOT_FOUND;
                return reply;
            }
            MobileCharInfo role = s.Account.Role;
            VersusListItemMsgInfo v = s.Account.Versus.FindLast(i => i.IsFinished == 0);
            VersusResultDataInfo r = new VersusResultDataInfo { difficulty = req.result.game_result.song_diff, worldMatchScore = role.worldMatchScore, gold = role.game_money, diamonds = role.diamond };
            if (v != null)
            {
                Account rival = FindAccount(v.RivalPlayerId);
                v.SelfScore = req.result.game_result.song_score;
                v.RivalScore = rival != null ? rival.Role.worldMatchScore : FindNpc(v.RivalPlayerId).Value.GetProperty("world_match_score").GetInt32();
                v.WinOrNot = v.SelfScore > v.RivalScore ? 1 : 0;
                v.IsFinished = 1;
                r.versusId = v.VersusId;
                r.songName = v.SongName;
            }
            r.selfData = new VersusResultPlayerDataInfo { selfName = role.nick, photoUrl = s.Account.PicUrl, score = req.result.game_result.song_score, playerID = s.Account.AccountId, playSex = role.profile_sex };
            reply.world_vs_data = r;
            return reply;
        });

        // 配对: RewardType 是所选的场次 (world_match_rounds 的 id); 对手是另一个账号或 NPC, 歌曲随机
        On<RequestWorldMatchPairing>(delegate(Session s, RequestWorldMatchPairing req)
        {
            ReplyWorldMatchPairingResult reply = new ReplyWorldMatchPairingResult();
            s.Account.WorldMatchRound = Read<List<WorldMatchInfoData>>("world_match_rounds").Find(w => w.id == req.RewardType);
            if (s.Account.WorldMatchRound == null || s.Account.Role == null)
            {
                reply.Result = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_WORLD_CHALLENGE_ARENA_ID_ERROR;
                return reply;
            }
            List<long> rivals = new List<long>();
            foreach (Account a in mAccounts.Values)
            {
                if (a.Role != null && a != s.Account)
                    rivals.Add(a.AccountId);
            }
            foreach (JsonElement npc in Social.GetProperty("npcs").EnumerateArray())
                rivals.Add(npc.GetProperty("accid").GetInt64());
            UserInfoData rival = CardOf(rivals[mRandom.Next(rivals.Count)]);
            JsonElement song = Song(0).Value;
            MobileCharInfo role = s.Account.Role;
            reply.Gold = role.game_money;
            reply.Diamond = role.diamond;
            reply.PlayerCharm = role.Charm;
            reply.RivalAccId = rival.playerID;
            reply.RivalName = rival.name;
            reply.RivalHeadImageURL = rival.head_image;
            reply.RivalCharm = rival.Popularity;
            reply.LevelId = song.GetProperty("song_id").GetInt32();
            reply.SongName = song.GetProperty("path").GetString();
            reply.Difficulty = s.Account.WorldMatchRound.difficulty;
            s.Account.Versus.Add(new VersusListItemMsgInfo { VersusId = mNextVersusId++, SongName = reply.SongName, RivalName = rival.name, RivalPhotoUrl = rival.head_image, RivalPlayerId = rival.playerID });
            return reply;
        });

        // 开始: 收配对场次的报名费 (moneyType 1 金币, 2 钻石)
        On<RequestStartWorldMatch>(delegate(Session s, RequestStartWorldMatch req)
        {
            ReplyStartWorldMatchResult reply = new ReplyStartWorldMatchResult();
            WorldMatchInfoData round = s.Account.WorldMatchRound;
            if (round == null)
            {
                reply.Result = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_WORLD_CHALLENGE_HAVENOT_MATCHED;
                return reply;
            }
            if (!Pay(s.Account, round.admission, round.moneyType))
                reply.Result = (int)(round.moneyType == 2 ? MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_DIAMOND : MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_MONEY);
            else
                s.Account.WorldMatchRound = null;
            reply.gold = s.Account.Role.game_money;
            reply.diamond = s.Account.Role.diamond;
            return reply;
        });
    }
}
