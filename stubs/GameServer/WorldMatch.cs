// Stand-in for the game's server: world match rounds, the result of one versus and a sent versus score, from
// ServerData.json, the request and the account's role.
using System.Collections.Generic;

public partial class GameServer
{
    private void RegisterWorldMatch()
    {
        On<RequsetGetWorldMatchRoundListInfoMsg>((s, req) => new ReplyWorldMatchRoundListResultMsg { matchRoundList = Read<List<WorldMatchInfoData>>("world_match_rounds") });

        // 对战结果: 自己一方是账号的角色
        On<RequestGetVersusResultMsg>(delegate(Session s, RequestGetVersusResultMsg req)
        {
            ReplyVersusResultResultMsg reply = new ReplyVersusResultResultMsg();
            VersusListItemMsgInfo v = Read<List<VersusListItemMsgInfo>>("versus_list").Find(i => i.VersusId == req.versusId);
            if (v == null || s.Account == null || s.Account.Role == null)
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
            return reply;
        });

        // 上报的世界赛成绩: 自己一方是账号的角色和上报的分数; 对手还没有成绩
        On<RequestSendWorldVSResult>(delegate(Session s, RequestSendWorldVSResult req)
        {
            ReplyWorldVSResultReply reply = new ReplyWorldVSResultReply();
            if (s.Account.Role == null || req.result == null || req.result.game_result == null)
            {
                reply.result = ERROR_NOT_FOUND;
                return reply;
            }
            MobileCharInfo role = s.Account.Role;
            VersusResultDataInfo r = new VersusResultDataInfo { difficulty = req.result.game_result.song_diff, worldMatchScore = role.worldMatchScore, gold = role.game_money, diamonds = role.diamond };
            r.selfData = new VersusResultPlayerDataInfo { selfName = role.nick, photoUrl = s.Account.PicUrl, score = req.result.game_result.song_score, playerID = s.Account.AccountId, playSex = role.profile_sex };
            reply.world_vs_data = r;
            return reply;
        });
    }
}
