// Stand-in for the game's server: the account's mails and notices (list, claim rewards, friend point count).
using System;
using System.Collections.Generic;
using System.Text.Json;

public partial class Account
{
    public List<MailItemMsg> Mails = new List<MailItemMsg>();
    public List<NoticeItemMsg> Notices = new List<NoticeItemMsg>();
}

public partial class GameServer
{
    // MailRewardType of the stand-in's mails (RewardType): what a claim adds to the role
    public const int RewardStamina = 1, RewardGold = 2, RewardDiamond = 3, RewardFriendPoint = 6;

    private long mNextMailId = 1;

    private void RegisterMail()
    {
        mSeeders.Add(delegate(Account account)
        {
            JsonElement mails = Data.GetProperty("mails");
            foreach (JsonElement m in mails.GetProperty("mails").EnumerateArray())
            {
                MailItemMsg mail = new MailItemMsg();
                mail.MailMsgId = mNextMailId++;
                mail.MailItemType = m.GetProperty("type").GetInt32();
                mail.PlayerName = m.GetProperty("from").GetString();
                mail.PlayerSex = m.GetProperty("sex").GetInt32();
                mail.MailContent = m.GetProperty("content").GetString();
                mail.MailRewardType = m.GetProperty("reward_type").GetInt32();
                mail.MailGiftsIconName = ItemData.REWARD_SPRITE[mail.MailRewardType];
                mail.MailGiftsCounts = m.GetProperty("count").GetInt32();
                mail.mailReceiveTime = new BaseUtil.time_t(DateTime.UtcNow);
                account.Mails.Add(mail);
            }
            long noticeId = 1;
            foreach (JsonElement n in mails.GetProperty("notices").EnumerateArray())
            {
                NoticeItemMsg notice = new NoticeItemMsg();
                notice.NoticeId = noticeId++;
                notice.NoticeTitle = n.GetProperty("title").GetString();
                notice.NoticeContent = n.GetProperty("content").GetString();
                notice.IsNeedLoginPop = n.GetProperty("pop").GetInt32();
                notice.PopingWindowinfo = new PopingNoticeMsg();
                notice.PopingWindowinfo.contents = notice.NoticeContent;
                notice.PopingWindowinfo.linkUrl = n.GetProperty("link").GetString();
                account.Notices.Add(notice);
            }
        });

        On<RequestGetAllMailsMsg>(delegate(Session s, RequestGetAllMailsMsg req)
        {
            ReplyAllMailsMsg reply = new ReplyAllMailsMsg();
            reply.mail_type = req.mail_type;
            reply.AllMailsList = s.Account.Mails.FindAll(m => m.MailItemType == req.mail_type);
            reply.mailPanle_data = MailPanel(s.Account);
            return reply;
        });

        On<RequestGetActivityNoticesMsg>(delegate(Session s, RequestGetActivityNoticesMsg req)
        {
            ReplyActivityNoticesMsg reply = new ReplyActivityNoticesMsg();
            reply.NoticesList = s.Account.Notices;
            reply.mailPanle_data = MailPanel(s.Account);
            return reply;
        });

        // 领取: 奖励加到角色上, 邮件删除
        On<RequestGetMailRewardMsg>(delegate(Session s, RequestGetMailRewardMsg req)
        {
            ReplyMailRewardMsg reply = new ReplyMailRewardMsg();
            reply.mail_type = req.mail_type;
            if (s.Account.Role == null)
            {
                reply.Ret = (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_SESSION_ERROR;
                return reply;
            }
            List<long> ids = req.mail_ids != null ? req.mail_ids : new List<long>();
            List<MailItemMsg> claimed = s.Account.Mails.FindAll(m => m.MailItemType == req.mail_type && ids.Contains(m.MailMsgId));
            if (claimed.Count == 0 || claimed.Count != ids.Count)
            {
                reply.Ret = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT;
                reply.mailPanle_data = MailPanel(s.Account);
                return reply;
            }
            MobileCharInfo role = s.Account.Role;
            foreach (MailItemMsg mail in claimed)
            {
                switch (mail.MailRewardType)
                {
                    case RewardGold: role.game_money += mail.MailGiftsCounts; break;
                    case RewardDiamond: role.diamond += mail.MailGiftsCounts; break;
                    case RewardStamina: role.hp += mail.MailGiftsCounts; break;
                    case RewardFriendPoint: role.friendship_point += mail.MailGiftsCounts; break;
                }
                s.Account.Mails.Remove(mail);
            }
            reply.mail_id = (int)claimed[0].MailMsgId;
            reply.mailPanle_data = MailPanel(s.Account);
            return reply;
        });

        On<RequestLoadFriendPointNewMsg>(delegate(Session s, RequestLoadFriendPointNewMsg req)
        {
            ReplyLoadFriendPointNewMsg reply = new ReplyLoadFriendPointNewMsg();
            reply.num = s.Account.Mails.FindAll(m => m.MailItemType == (int)MailType.MAILTYPE_FRIEND_POINT).Count;
            return reply;
        });
    }

    // 邮件面板: 各类邮件数和未领取的奖励合计
    private static MailPanelMsg MailPanel(Account account)
    {
        MailPanelMsg panel = new MailPanelMsg();
        foreach (MailItemMsg mail in account.Mails)
        {
            switch ((MailType)mail.MailItemType)
            {
                case MailType.MAILTYPE_FRIEND_OLD: panel.FriendsMailCount++; break;
                case MailType.MAILTYPE_SYSTEM: panel.SysTemMailCounts++; break;
                case MailType.MAILTYPE_FRIEND_POINT: panel.FsPointMailNum++; break;
            }
            switch (mail.MailRewardType)
            {
                case RewardGold: panel.GoldCounts += mail.MailGiftsCounts; break;
                case RewardDiamond: panel.DiamondsCounts += mail.MailGiftsCounts; break;
                case RewardStamina: panel.staminaCounts += mail.MailGiftsCounts; break;
            }
        }
        panel.isNewNotice = account.Notices.Count > 0 ? 1 : 0;
        panel.FriendshipPoint = account.Role != null ? account.Role.friendship_point : 0;
        return panel;
    }
}
