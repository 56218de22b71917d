// Stand-in for the game's server: world match rounds and the result of one versus, from ServerData.json and
// the account's role.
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
    }
}
