// Stand-in for the game's server: daily tasks and daily activeness (lists and rewards), kept per account
// from ServerData.json.
using System.Collections.Generic;

public partial class Account
{
    public Dictionary<int, int> DailyTaskStatus = new Dictionary<int, int>();  // 0 进行中 1 可领取 2 已领取
    public int ActiveValue;                                                     // 当前活跃度
    public List<int> DrawnBoxes = new List<int>();                              // 已领取的活跃度宝箱
}

public partial class GameServer
{
    // 奖励加到角色上 (RewardType)
    private static void Grant(Account a, List<LotteryRewardInfo> rewards)
    {
        foreach (LotteryRewardInfo r in rewards)
        {
            switch ((RewardType)r.Type)
            {
                case RewardType.RT_HP: a.Role.hp += r.Count; break;
                case RewardType.RT_GameMoney: a.Role.game_money += r.Count; break;
                case RewardType.RT_Diamond: a.Role.diamond += r.Count; break;
                case RewardType.RT_FSPoint: a.Role.friendship_point += r.Count; break;
            }
        }
    }

    // 可领取 (状态 1) 的任务或活动个数
    private static int Claimable(Dictionary<int, int> statuses)
    {
        int n = 0;
        foreach (int status in statuses.Values)
            n += status == 1 ? 1 : 0;
        return n;
    }

    // 领取任务 (daily_tasks) 或活动 (activities) 的奖励: 可领取 (状态 1) 时记为已领取, 发列表里给出的奖励
    private int Claim(Account a, Dictionary<int, int> statuses, string kind, int id)
    {
        int status;
        if (!statuses.TryGetValue(id, out status))
            return ERROR_NOT_FOUND;
        if (status != 1)
            return ERROR_ALREADY_DONE;
        statuses[id] = 2;
        Grant(a, Read<List<DailyActivityItemInfoData>>(kind).Find(t => t.ActivityId == id).ActivityRewardInfos);
        return 0;
    }

    private int CanReceiveBoxes(Account a)
    {
        int n = 0;
        foreach (DailyActivityRewardInfo box in Read<List<DailyActivityRewardInfo>>("daily_activity", "rewardInfoList"))
            n += box.value <= a.ActiveValue && !a.DrawnBoxes.Contains(box.value) ? 1 : 0;
        return n;
    }

    private void RegisterDailyActivity()
    {
        mSeeders.Add(delegate(Account a)
        {
            foreach (DailyActivityItemInfoData t in Read<List<DailyActivityItemInfoData>>("daily_tasks"))
                a.DailyTaskStatus[t.ActivityId] = t.ActivityStatus;
            a.ActiveValue = Data.GetProperty("daily_activity").GetProperty("activityValue").GetInt32();
        });

        On<RequestGetDailyActInfosMsg>(delegate(Session s, RequestGetDailyActInfosMsg req)
        {
            List<DailyActivityItemInfoData> list = Read<List<DailyActivityItemInfoData>>("daily_tasks");
            foreach (DailyActivityItemInfoData t in list)
                t.ActivityStatus = s.Account.DailyTaskStatus[t.ActivityId];
            return new ReplyGetDailyActInfosMsg { ActivityInfosList = list, CanReciveActivityCount = Claimable(s.Account.ActivityStatus), CanReciveDailyActivityCount = CanReceiveBoxes(s.Account) };
        });
        On<RequestGetDailyActRewardMsg>(delegate(Session s, RequestGetDailyActRewardMsg req)
        {
            ReplyGetDailyActRewardMsg r = new ReplyGetDailyActRewardMsg();
            r.Ret = Claim(s.Account, s.Account.DailyTaskStatus, "daily_tasks", req.activity_id);
            r.nowActivityStatus = s.Account.DailyTaskStatus.GetValueOrDefault(req.activity_id);
            r.money = s.Account.Role.game_money;
            r.diamond = s.Account.Role.diamond;
            r.stamina = s.Account.Role.hp;
            return r;
        });
        On<RequestGetDailyActivityInfosMsg>(delegate(Session s, RequestGetDailyActivityInfosMsg req)
        {
            ReplyGetDailyActivityInfosResultMsg r = Read<ReplyGetDailyActivityInfosResultMsg>("daily_activity");
            r.activityValue = s.Account.ActiveValue;
            foreach (DailyActivityRewardInfo box in r.rewardInfoList)
                box.hasGet = s.Account.DrawnBoxes.Contains(box.value);
            r.canReciveActivityCount = CanReceiveBoxes(s.Account);
            r.canReciveQuestCount = Claimable(s.Account.DailyTaskStatus);
            return r;
        });
        On<RequestGetDailyActivityRewardMsg>(delegate(Session s, RequestGetDailyActivityRewardMsg req)
        {
            ReplyGetDailyActivityRewardResultMsg r = new ReplyGetDailyActivityRewardResultMsg();
            DailyActivityRewardInfo box = Read<List<DailyActivityRewardInfo>>("daily_activity", "rewardInfoList").Find(b => b.value == req.activityValue);
            if (box == null || box.value > s.Account.ActiveValue)
                r.Ret = ERROR_NOT_FOUND;
            else if (s.Account.DrawnBoxes.Contains(box.value))
                r.Ret = ERROR_ALREADY_DONE;
            else
            {
                s.Account.DrawnBoxes.Add(box.value);
                Grant(s.Account, box.rewardList);
                r.receiveValue = box.value;
            }
            r.gameMoney = s.Account.Role.game_money;
            r.diamond = s.Account.Role.diamond;
            r.hp = s.Account.Role.hp;
            r.friendShipPoint = s.Account.Role.friendship_point;
            return r;
        });
    }
}
