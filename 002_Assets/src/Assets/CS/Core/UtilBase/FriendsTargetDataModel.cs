// 管理员查看挑战结果前的战力查询: 没有对应的服务器消息, 直接就绪
public class FriendsTargetDataModel
{
    /// <summary>
    /// Created on first Instance access.
    /// </summary>
    private static FriendsTargetDataModel sInstance;
    public static FriendsTargetDataModel Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new FriendsTargetDataModel();
            return sInstance;
        }
    }

    public void SendRequest_GetPowerQuery(System.Action<CallCenter.ResultType, int, object> callback)
    {
        // Calls back synchronously before returning, always with SUCCEED, code 0 and null data;
        // callback must not be null.
        callback(CallCenter.ResultType.SUCCEED, 0, null);
    }
}

// 自己的稀有服装记录
public class GetSelfRareClothInfo
{
    private static GetSelfRareClothInfo sInstance;
    public static GetSelfRareClothInfo Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new GetSelfRareClothInfo();
            return sInstance;
        }
    }

    public void GetRecord(ResultMethod callback)
    {
        // Runs the callback at once, inside GetRecord, with no request sent.
        callback();
    }
}
