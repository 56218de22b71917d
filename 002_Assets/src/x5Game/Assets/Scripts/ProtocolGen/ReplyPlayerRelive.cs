/*
 * Reply to a relive request; the ret result code is its only field.
 */
using System;
using BaseUtil;

public class ReplyPlayerRelive : ReplyMessage
{
    [ProtoBuf(Index = 1)] 
    public int ret;
}
