// Stand-in for the game's server: marriage (proposal, answer, divorce), the booked wedding, love note and hidden
// marriage, and the private mini messages; answered from each account's state. An NPC says yes at once.
using System;
using System.Collections.Generic;

public partial class Account
{
    public long Spouse;                                             // 伴侣 (0 没有)
    public Dictionary<long, long> Proposals = new Dictionary<long, long>();   // 求婚会话 -> 求婚者
    public string LoveNote;
    public BaseUtil.time_t HideMarriageEnd;
}

public partial class GameServer
{
    // 账号的伴侣; NPC 的伴侣是与它结婚的账号
    private long SpouseOf(long accid)
    {
        Account a = FindAccount(accid);
        if (a != null)
            return a.Spouse;
        foreach (Account x in mAccounts.Values)
        {
            if (x.Spouse == accid)
                return x.AccountId;
        }
        return 0;
    }

    // 结婚 (spouse 为 0 时离婚), 婚礼会话记在双方账号上
    private void Marry(long a, long b, long spouse, long session)
    {
        foreach (long id in new long[] { a, b })
        {
            Account x = FindAccount(id);
            if (x == null)
                continue;
            x.Spouse = spouse == 0 ? 0 : (id == a ? b : a);
            x.WeddingSession = session;
        }
    }

    // 账号订下的婚礼是不是这一场
    private static bool IsBookedWedding(Account a, long session)
    {
        return a.WeddingSession != 0 && a.WeddingSession == session;
    }

    // 名片上的形象与伴侣; 看名片的人是伴侣时带上婚礼会话
    private void FillLover(Account viewer, UserInfoData card)
    {
        card.Avatar = RankAvatar(card.playerID) ?? new AvatarInfo { Sex = card.gender };
        long spouse = SpouseOf(card.playerID);
        if (spouse == 0)
            return;
        UserInfoData other = CardOf(spouse);
        Account a = FindAccount(card.playerID) ?? FindAccount(spouse);
        List<int> rates = Read<List<int>>("lover_share_rates");
        card.lover_infos = new List<LoverInfo> { new LoverInfo { accid = spouse, nick = other.name, sex = other.gender, level = (int)other.level,
            love_note = a.LoveNote, hide_marriage_end_time = a.HideMarriageEnd, love_level = 1, charm_share_rate = rates[0], next_love_level = 2, next_level_charm_share_rate = rates[1] } };
        if (spouse == viewer.AccountId)
            card.marriage_session_id = viewer.WeddingSession;
    }

    private void RegisterLover()
    {
        On<Request_Marriage>(delegate(Session s, Request_Marriage req)
        {
            if (s.Account.Role == null || req.peer_accid == s.Account.AccountId || !PlayerExists(req.peer_accid))
                return new Reply_Marriage { nRet = ERROR_NOT_FOUND };
            if (s.Account.Spouse != 0 || SpouseOf(req.peer_accid) != 0)
                return new Reply_Marriage { nRet = ERROR_ALREADY_DONE };
            long session = mNextOrder++;
            Account peer = FindAccount(req.peer_accid);
            if (peer != null)
                peer.Proposals[session] = s.Account.AccountId;
            else
                Marry(s.Account.AccountId, req.peer_accid, req.peer_accid, session);
            return new Reply_Marriage { session_id = session };
        });
        On<Request_ResponseMarriage>(delegate(Session s, Request_ResponseMarriage req)
        {
            long from;
            if (!s.Account.Proposals.TryGetValue(req.session_id, out from))
                return new Reply_ResponseMarriage { nRet = ERROR_NOT_FOUND, session_id = req.session_id };
            s.Account.Proposals.Remove(req.session_id);
            if (req.accept && s.Account.Spouse == 0 && SpouseOf(from) == 0)
                Marry(from, s.Account.AccountId, from, req.session_id);
            return new Reply_ResponseMarriage { session_id = req.session_id };
        });
        On<Request_Divorce>(delegate(Session s, Request_Divorce req)
        {
            if (s.Account.Spouse == 0)
                return new Reply_Divorce { nRet = ERROR_NOT_FOUND };
            Marry(s.Account.AccountId, s.Account.Spouse, 0, 0);
            return new Reply_Divorce();
        });
        On<RequestCancelWedding>(delegate(Session s, RequestCancelWedding req)
        {
            if (!IsBookedWedding(s.Account, req.session_id))
                return new ReplyCancelWedding { nRet = ERROR_NOT_FOUND };
            Marry(s.Account.AccountId, s.Account.Spouse, s.Account.Spouse, 0);
            return new ReplyCancelWedding();
        });
        On<RequestQurryWeddingInfo>((s, req) => new ReplyQurryWeddingInfo { nRet = IsBookedWedding(s.Account, req.wedding_session_id) ? 0 : ERROR_NOT_FOUND });
        On<RequestSetPrepareWedding>((s, req) => new ReplySetPrepare { nRet = IsBookedWedding(s.Account, req.session_id) ? 0 : ERROR_NOT_FOUND, ready = req.ready });
        On<RequestSetHideMarriage>(delegate(Session s, RequestSetHideMarriage req)
        {
            if (s.Account.Spouse == 0)
                return new ReplySetHideMarriage { nRet = ERROR_NOT_FOUND };
            s.Account.HideMarriageEnd = new BaseUtil.time_t(req.hide ? DateTime.UtcNow.AddDays(7) : DateTime.UtcNow);
            return new ReplySetHideMarriage { hide_marriage_time = s.Account.HideMarriageEnd };
        });
        On<RequestModifyLoveNote>(delegate(Session s, RequestModifyLoveNote req)
        {
            if (s.Account.Spouse == 0)
                return new ReplyModifyLoveNote { nRet = ERROR_NOT_FOUND };
            s.Account.LoveNote = req.love_note;
            return new ReplyModifyLoveNote { text = req.love_note };
        });

        // 小信封: 记入与对方的对话, 回复刚发的这条
        On<RequestSendMiniMessage>(delegate(Session s, RequestSendMiniMessage req)
        {
            if (!PlayerExists(req.playerId) || string.IsNullOrEmpty(req.msg))
                return new ReplySendMiniMsgResult { nRet = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT };
            mChats.Add(new ChatMessage { msg_id = mNextChatId++, from_accid = s.Account.AccountId, to_accid = req.playerId, text = req.msg });
            return new ReplySendMiniMsgResult { contentList = new List<ChatContentInfo> { new ChatContentInfo { PlayerId = s.Account.AccountId, Text = req.msg } } };
        });
    }
}
