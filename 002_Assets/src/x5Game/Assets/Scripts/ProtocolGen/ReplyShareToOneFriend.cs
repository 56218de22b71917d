/*
 * Reply message with a result code as protocol field 1 and text as field 2.
 */
using System;
using BaseUtil;

public class ReplyShareToOneFriend : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;

    [ProtoBuf(Index = 2)]
    public string msg;
}
