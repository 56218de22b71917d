/*
 * Reply to changing the signature, with a result code and the sign_text string sent back.
 */
using System;
using BaseUtil;

public class ReplyChangeSignResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public string sign_text;
}
