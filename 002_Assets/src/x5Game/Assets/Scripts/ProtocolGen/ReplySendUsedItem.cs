/*
 * Reply to using an item; the nRet result code is its only field.
 */
using System;
using BaseUtil;

public class ReplySendUsedItem : ReplyMessage
{
    [ProtoBuf(Index=1)]
    public int nRet;
}
