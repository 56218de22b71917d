/// <summary>
/// Reward request for one activity id, built by ActivityCenterModule.GetActivityReward.
/// </summary>
public class RequestGetActivityRewardsMsg : RequestMessage
{

    [BaseUtil.ProtoBuf(Index = 1)]
    public int activity_id;
}
