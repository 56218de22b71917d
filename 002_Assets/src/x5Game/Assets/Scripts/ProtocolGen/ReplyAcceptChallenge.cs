/*
 * Reply to accepting a challenge, with a result code and the challenge message id as a long.
 */
using System;
using BaseUtil;

public class ReplyAcceptChallenge : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
	[ProtoBuf(Index=2)]
	public long ChallengeMsgId;
}
