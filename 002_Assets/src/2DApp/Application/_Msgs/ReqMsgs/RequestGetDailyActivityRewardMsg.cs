/// <summary>
/// Carries the activity value from RequestGetDailyActivityReward as field 1.
/// </summary>
public class RequestGetDailyActivityRewardMsg : RequestMessage
{
    [BaseUtil.ProtoBuf(Index = 1)]
    public int activityValue;	 ///< 日常活跃度达标检查
}
