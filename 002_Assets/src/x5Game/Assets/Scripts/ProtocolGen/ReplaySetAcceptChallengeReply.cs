/*
 * Reply that pairs the accept_challenge flag with a result code nRet.
 */
using System;
using BaseUtil;

public class ReplaySetAcceptChallengeReply : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public bool accept_challenge;
    [ProtoBuf(Index = 2)]
    public int nRet;
}
