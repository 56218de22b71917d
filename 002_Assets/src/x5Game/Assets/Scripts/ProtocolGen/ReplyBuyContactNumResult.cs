/*
 * Reply to buying extra contact slots, with a result code and the current diamond count.
 */
using System;
using BaseUtil;

public class ReplyBuyContactNumResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public int curr_diamond;
}
