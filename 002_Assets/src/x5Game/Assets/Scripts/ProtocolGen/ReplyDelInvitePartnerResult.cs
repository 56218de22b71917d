/*
 * Reply to removing an invite partner; the nRet result code is its only field.
 */
using System;
using BaseUtil;

public class ReplyDelInvitePartnerResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
}
