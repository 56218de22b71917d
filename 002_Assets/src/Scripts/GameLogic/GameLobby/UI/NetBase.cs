/*
 * Requests the chat history between the current account and uid.
 */
using System;
using System.Collections.Generic;

// 界面用的网络请求
public static class NetBase
{
    // 请求与某人的聊天记录; 请求失败时回调 MOBILE_FAILED
    public static void GetHistoryRecord(int uid, Action<int, ChatContentInfo[]> callback)
    {
        CallCenter.Instance.MPGetChatContent(DataManager.Instance.UserInfo.AccountID, uid, false, 0,
            delegate(CallCenter.ResultType result, int nRet, List<ChatContentInfo> contents, AvatarInfo avatar, int clothRank, object param)
            {
                // Any result other than SUCCEED replaces the server code with MOBILE_FAILED.
                if (result != CallCenter.ResultType.SUCCEED)
                    nRet = (int)MOBILE_SERVER_RESULT.MOBILE_FAILED;
                // A null content list becomes an empty array, so callback always gets an array.
                callback(nRet, contents != null ? contents.ToArray() : new ChatContentInfo[0]);
            });
    }
}
