/*
 * Reply with the player's challenge messages, today's song name and a refresh time, plus a result
 * code.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyMyChallengeMsgList : ReplyMessage
{
	[ProtoBuf(Index=1)]
	public int nRet;
	[ProtoBuf(Index=2)]
	public List<MyChallengeMsg> itemList;
	[ProtoBuf(Index=3)]
	public string songNameToday;
	[ProtoBuf(Index=4)]
	public time_t refreshTime;
}
