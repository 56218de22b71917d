// Stand-in for the game's server: the player's top bar, diamonds, invitation and song list; registers the
// stand-in's answers for the mail, message window, user card, social, player info and player settings calls.
using System.Collections.Generic;
using System.Text.Json;

public partial class GameServer
{
    private void RegisterModules1()
    {
        RegisterMail();
        RegisterSocial();
        RegisterPlayer();
    }

    private void RegisterPlayer()
    {
        On<GetTopbarInfoMsg>(delegate(Session s, GetTopbarInfoMsg req)
        {
            CEventGetTopbarInfoResult reply = new CEventGetTopbarInfoResult();
            if (s.Account.Role == null)
            {
                reply.nRet = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
                return reply;
            }
            reply.result = new TopBarInfo();
            reply.result.m_money = s.Account.Role.game_money;
            reply.result.m_hp = s.Account.Role.hp;
            reply.result.m_diamond = s.Account.Role.diamond;
            reply.result.m_lastRecover = s.Account.Role.last_recover;
            reply.result.hpRecoverSpeed = s.Account.Role.hpRecoverSpeed;
            return reply;
        });

        On<RequestRefreshDiamond>(delegate(Session s, RequestRefreshDiamond req)
        {
            ReplyRefreshDiamondResult reply = new ReplyRefreshDiamondResult();
            if (s.Account.Role == null)
                reply.nRet = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
            else
                reply.diamond = s.Account.Role.diamond;
            return reply;
        });

        On<RequestInviteFriendPlayGame>(delegate(Session s, RequestInviteFriendPlayGame req)
        {
            ReplyInviteFriendPlayGame reply = new ReplyInviteFriendPlayGame();
            if (s.Account.Role == null)
                reply.InviteRet = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
            return reply;
        });

        // 只收不回
        On<TssAntiDataToServer>(delegate(Session s, TssAntiDataToServer req) { return null; });
        On<RequestMusicDownloadTLog>(delegate(Session s, RequestMusicDownloadTLog req) { return null; });

        On<RequestGetSongCount>(delegate(Session s, RequestGetSongCount req)
        {
            ReplyGetSongCount reply = new ReplyGetSongCount();
            JsonElement songs = Data.GetProperty("songs");
            reply.iSongCount = songs.GetProperty("list").GetArrayLength();
            reply.SelfWholeScore = 0;
            foreach (int best in s.Account.BestScores.Values)
                reply.SelfWholeScore += best;
            return reply;
        });

        On<RequestGetSongList>(delegate(Session s, RequestGetSongList req)
        {
            ReplyGetSongList reply = new ReplyGetSongList();
            reply.musicList = new List<MusicDownloadInfo>();
            foreach (JsonElement song in Data.GetProperty("songs").GetProperty("list").EnumerateArray())
            {
                MusicDownloadInfo info = new MusicDownloadInfo();
                info.song_id = song.GetProperty("song_id").GetInt32();
                info.music_path = song.GetProperty("path").GetString();
                reply.musicList.Add(info);
            }
            return reply;
        });
    }
}
