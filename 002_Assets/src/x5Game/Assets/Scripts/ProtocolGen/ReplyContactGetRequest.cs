/*
 * Reply listing pending contact requests as ContactRequestInfo entries, with a result code.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyContactGetRequest : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public List<ContactRequestInfo> requests;
}
