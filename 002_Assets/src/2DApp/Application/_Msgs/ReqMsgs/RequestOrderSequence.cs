// 请求序列号
public class RequestOrderSequence : RequestMessage
{
    /// <summary>
    /// AdventureModule sends it with authInfo unset to obtain an order sequence.
    /// </summary>
    [BaseUtil.ProtoBuf(Index = 1)]
    public MSDK.MSDKAuthInfo authInfo;
}
