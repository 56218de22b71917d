// Stand-in for the game's server: the result of a game round (exp, gold, level, best score, adventure progress, weekly rank).
using System;
using System.Collections.Generic;
using System.Text.Json;

public partial class Account
{
    public int Exp;                                                         // 累计经验
    public int WeekScore;                                                   // 本周累计分数
    public Dictionary<int, int> BestScores = new Dictionary<int, int>();    // 各关最高分
}

public partial class GameServer
{
    // 一局的结果: 按 ServerData.json 的 game_result 与账号算出金币, 经验, 等级, 新纪录和本周排名
    private void RegisterGameRound()
    {
        On<RequestSendGameResult>(delegate(Session s, RequestSendGameResult req)
        {
            ReplyGameResultReply r = new ReplyGameResultReply();
            GameResultDataToServer d = req.Result;
            if (s.Account.Role == null || d == null)
            {
                r.Result = ERROR_NOT_FOUND;
                return r;
            }
            JsonElement cfg = Data.GetProperty("game_result");
            MobileCharInfo role = s.Account.Role;
            r.Gold = cfg.GetProperty(d.IsCompleted ? "gold_pass" : "gold_fail").GetInt32();
            r.Exp = d.SongScore / cfg.GetProperty("score_per_exp").GetInt32();
            // 用掉的经验, 金币道具加 Param1 %, 魅力道具加 Param1 点魅力; 只算这一局开始时带进来的道具, 效果按服务器的道具表
            List<PropInfo> props = Read<List<PropInfo>>("props");
            foreach (InGameEffectData used in d.UsedEffectItems ?? new List<InGameEffectData>())
            {
                if (!s.Account.RoundItems.Remove(used.ID))
                    continue;
                InGameEffectData e = props.Find(p => p.Id == used.ID).EffectData ?? new InGameEffectData();
                if (e.Type == (int)InGameEffectType.RoundExpIncrease)
                    r.Exp += r.Exp * int.Parse(e.Param1) / 100;
                else if (e.Type == (int)InGameEffectType.GoldIncrease)
                    r.Gold += r.Gold * int.Parse(e.Param1) / 100;
                else if (e.Type == (int)InGameEffectType.RoleCharmIncrease)
                    role.Charm += int.Parse(e.Param1);
            }
            role.game_money += r.Gold;
            s.Account.Exp += r.Exp;
            int level = 1 + s.Account.Exp / cfg.GetProperty("exp_per_level").GetInt32();
            r.level_up_data = new LevelUpData { is_level_up = level > role.level, cur_level = Math.Max(level, role.level), reward_list = new List<RewardInfo>() };
            role.level = r.level_up_data.cur_level;

            int best;
            s.Account.BestScores.TryGetValue(d.StageIndex, out best);
            r.IsNewRecord = d.SongScore > best;
            s.Account.BestScores[d.StageIndex] = Math.Max(best, d.SongScore);
            // 开始过的这一关 (一次开始算一局): 过了留下一个宝箱, 过了冒险进行到的这一关就进到下一关
            if (s.Account.StartedStage != 0 && d.StageIndex == s.Account.StartedStage)
            {
                s.Account.StartedStage = 0;
                if (d.IsCompleted)
                    s.Account.PendingPack = mNextOrder++;
                if (d.IsCompleted && d.StageIndex == s.Account.StageIndex)
                    s.Account.StageIndex++;
            }
            s.Account.WeekScore += d.SongScore;
            r.WeekScore = s.Account.WeekScore;
            r.TotalScore = s.Account.WeekScore;
            r.WeekRank = 1;
            foreach (Account a in mAccounts.Values)
            {
                if (a.WeekScore > s.Account.WeekScore)
                    r.WeekRank++;
            }
            r.SongScore = d.SongScore;
            r.SongRank = d.Rank;
            r.IsAdventureComplete = d.IsCompleted;
            r.refresh_gold = role.game_money;
            r.refresh_exp = s.Account.Exp;
            r.hp = role.hp;
            return r;
        });
        // 挑战与应答挑战: 按一局的结果算
        On<RequestSendChallengeGameResult>(delegate(Session s, RequestSendChallengeGameResult req)
        {
            ChallengeGameResultDataToServer d = req.result;
            FriendChallenge sent = mFriendChallenges.FindLast(c => c.Msg.PlayerId == s.Account.AccountId);     // 存档留在最近发出的挑战上
            if (sent != null)
                sent.Buffer = d.player_save_buffer_binary;
            ReplyGameResultReply g = ChallengeRound(s, d.song_id, d.difficulty, d.song_score, d.game_mode, d.used_effect_items);
            return new ReplayChallengeGameResultReply { result = g.Result, level_up_data = g.level_up_data, is_new_record = g.IsNewRecord, gold = g.Gold, exp = g.Exp, refresh_gold = g.refresh_gold, refresh_exp = g.refresh_exp, m_hp = g.hp };
        });
        On<RequestSendRespondChallengeResult>(delegate(Session s, RequestSendRespondChallengeResult req)
        {
            RespondChallengeResultDataToServer d = req.result;
            ReplyGameResultReply g = ChallengeRound(s, d.song_id, d.difficulty, d.song_score, d.game_mode, d.used_effect_items);
            return new ReplayRespondChallengeResultReply { result = g.Result, level_up_data = g.level_up_data, is_new_record = g.IsNewRecord, gold = g.Gold, exp = g.Exp, refresh_gold = g.refresh_gold, refresh_exp = g.refresh_exp, m_hp = g.hp };
        });
    }

    // 挑战没有过关条件: 交上来的一局按过关算, 新纪录记在歌曲上
    private ReplyGameResultReply ChallengeRound(Session s, int song_id, int difficulty, int score, int mode, List<InGameEffectData> items)
    {
        RequestSendGameResult req = new RequestSendGameResult();
        req.Result = new GameResultDataToServer { StageIndex = song_id, SongID = song_id, Songdiff = difficulty, IsCompleted = true, SongScore = score, gameMode = mode, UsedEffectItems = items };
        return (ReplyGameResultReply)mHandlers[typeof(RequestSendGameResult)](s, req);
    }
}
