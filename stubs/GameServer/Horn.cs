// Stand-in for the game's server: big horn (horn count, sending and pushing to every logged-in session, lock-screen list, system notices), magic lamp
// lines and weddings, answered from the account's state and the horns sent to the server (seeded from ServerData.json).
using System;
using System.Collections.Generic;

public partial class Account
{
    public int HornNum;                 // 大喇叭个数
    public long WeddingSession;         // 订下的婚礼会话 (0 没有)
}

public partial class GameServer
{
    private readonly List<TrumpetBroadcastContent> mTrumpets = new List<TrumpetBroadcastContent>();
    private readonly BaseUtil.time_t mStartTime = new BaseUtil.time_t(DateTime.UtcNow);

    private void RegisterDialogs()
    {
        mSeeders.Add(a => a.HornNum = Data.GetProperty("big_horn").GetProperty("horns").GetInt32());

        On<RequestTrumpetRequest>((s, req) => new ReplyTrumpetReply { trumpet_cout = s.Account.HornNum });
        On<RequestSendTrumpetRequest>(delegate(Session s, RequestSendTrumpetRequest req)
        {
            if (s.Account.HornNum <= 0 || string.IsNullOrEmpty(req.text))
                return new ReplySendTrumpetReply { nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_PROP, trumpet_cout = s.Account.HornNum };
            s.Account.HornNum--;
            string nick = s.Account.Role != null ? s.Account.Role.nick : s.Account.PlatformNickName;
            TrumpetBroadcastContent horn = new TrumpetBroadcastContent { accid = s.Account.AccountId, nick = nick, text = req.text, create_time = new BaseUtil.time_t(DateTime.UtcNow) };
            mTrumpets.Add(horn);
            // 推给每个已登录的会话
            foreach (Session other in mSessions)
            {
                if (other.Account != null)
                    Send(other, (int)MessageDef.ServerPush_TrumpetBroadcast, 0, new ServerPushTrumpetBroadcast { msg = horn });
            }
            return new ReplySendTrumpetReply { trumpet_cout = s.Account.HornNum };
        });
        // 上次取到的喇叭之后新发的 (线上的时间只到秒)
        On<RequestFetchLockScreenTrumpet>(delegate(Session s, RequestFetchLockScreenTrumpet req)
        {
            long last = req.last_trumpet_time != null ? req.last_trumpet_time.ToSeconds() : -1;
            return new ReplyFetchLockScreenTrumpet { trumpet_list = mTrumpets.FindAll(t => t.create_time.ToSeconds() > last) };
        });
        On<RequestGetSystemNoticeRequest>((s, req) => new ReplyGetSystemNoticeReply { lampInfoList = Read<List<TheMagicLampInfo>>("big_horn", "system_notices") });
        // 种子里的神灯广播记为开服时的; 只给客户端上次取到之后的
        On<RequestMagicLampList>(delegate(Session s, RequestMagicLampList req)
        {
            long last = req.lastRequestListTime != null ? req.lastRequestListTime.ToSeconds() : -1;
            List<TheMagicLampInfo> lines = mStartTime.ToSeconds() > last ? Read<List<TheMagicLampInfo>>("magic_lamp") : new List<TheMagicLampInfo>();
            return new ReplyMagicLampListResult { lampInfoList = lines, lastRequestTime = new BaseUtil.time_t(DateTime.UtcNow) };
        });

        On<RequestStartWedding>(delegate(Session s, RequestStartWedding req)
        {
            if (!IsBookedWedding(s.Account, req.session_id))
                return new ReplyStartWedding { nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT };
            return new ReplyStartWedding { marriage_record = new MobileMarriageRecord() };
        });
        On<RequestEnterWedding>(delegate(Session s, RequestEnterWedding req)
        {
            if (!IsBookedWedding(s.Account, req.session_id))
                return new ReplyEnterWedding { nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT };
            return new ReplyEnterWedding { info = new WeddingInfo() };
        });
    }
}
