/*
 * Reply to sending a mini message, with a result code and the ChatContentInfo entries returned
 * with it.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplySendMiniMsgResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public List<ChatContentInfo> contentList;
}
