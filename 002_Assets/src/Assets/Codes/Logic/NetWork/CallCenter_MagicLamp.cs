/*
 * Requests the magic lamp list, sending the last server time and keeping the new one from each
 * good reply.
 */
using System.Collections.Generic;

// 神灯跑马灯: 没有模块, 由 CallCenter 直接请求
public partial class CallCenter
{
    // 服务器上次给出列表的时间, 下次请求时带上
    private BaseUtil.time_t mLastMagicLampTime = new BaseUtil.time_t();

    public void RequestMagicLampInfoList(GetMagicLampInfoListCallback callback, object param)
    {
        RequestMagicLampList req = new RequestMagicLampList();
        req.lastRequestListTime = mLastMagicLampTime;
        SendRequest(req, delegate(ResultType result, ReplyMessage msg, object p)
        {
            ReplyMagicLampListResult reply = msg as ReplyMagicLampListResult;
            if (reply != null && reply.lastRequestTime != null)
                mLastMagicLampTime = reply.lastRequestTime;
            if (callback != null)
                callback(result, reply != null ? reply.ret : -1, reply != null ? reply.lampInfoList : null, p);
        }, param);
    }
}
