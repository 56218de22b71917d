// 好友度星座的开奖信息
public class PlayerFriendData
{
    /// <summary>
    /// Receives the server code and whether Open was 0.
    /// </summary>
    public delegate void RewardListCallback(int errCode, bool noTypeOpen);

    private static PlayerFriendData sInstance;
    public static PlayerFriendData Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new PlayerFriendData();
            return sInstance;
        }
    }

    /// <summary>
    /// Last reply of the expected type; left unchanged when a request fails.
    /// </summary>
    public Reply_GetFriendShipRewardList RewardList;

    public void GetRewardListFromServer(RewardListCallback callback)
    {
        RequestGetFriendShipRewardList msg = new RequestGetFriendShipRewardList();
        msg.DrawType = 1;
        CallCenter.Instance.SendRequest(msg, delegate(CallCenter.ResultType result, ReplyMessage reply, object param)
        {
            Reply_GetFriendShipRewardList list = reply as Reply_GetFriendShipRewardList;
            // Any reply that is not a Reply_GetFriendShipRewardList, null included, counts as
            // failure, whatever result says.
            if (list == null)
            {
                callback((int)MOBILE_SERVER_RESULT.MOBILE_FAILED, false);
                return;
            }
            RewardList = list;
            // noTypeOpen is true exactly when the reply's Open field is 0.
            callback(list.nRet, list.Open == 0);
        }, null);
    }
}
