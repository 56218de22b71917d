/*
 * One lazily created manager that sends private mini messages through CallCenter and hands back
 * the server's code, the returned contents and the reply's param.
 */
using System.Collections.Generic;

// 社交: 私聊
public class SocialManager
{
    private static SocialManager sInstance;
    public static SocialManager Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new SocialManager();
            return sInstance;
        }
    }

    // 给某人发小信封: 各段文字连成一条消息; 回调带回聊天内容, 请求失败时为 MOBILE_FAILED
    public void SendChat(uint uid, List<MsgContentInfo> content, SendMessageCallBack callback)
    {
        RequestSendMiniMessage msg = new RequestSendMiniMessage();
        msg.playerId = uid;
        // Each part's text is appended in order with no separator, e.g. "Hi" and "there" become
        // "Hithere"; an empty content list sends an empty message.
        msg.msg = "";
        for (int i = 0; i < content.Count; i++)
            msg.msg += content[i].mText;
        CallCenter.Instance.SendRequest(msg, delegate(CallCenter.ResultType result, ReplyMessage reply, object param)
        {
            ReplySendMiniMsgResult ret = reply as ReplySendMiniMsgResult;
            // Any other reply type, null included, reports MOBILE_FAILED with null contents.
            if (ret == null)
            {
                callback((int)MOBILE_SERVER_RESULT.MOBILE_FAILED, null, param);
                return;
            }
            callback(ret.nRet, ret.contentList, param);
        }, null);
    }
}
