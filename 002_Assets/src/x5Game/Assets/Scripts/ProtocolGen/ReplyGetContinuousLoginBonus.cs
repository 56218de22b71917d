/*
 * Reply to the continuous login bonus query. It holds a result code Ret, reward entries in
 * LoginBousInfo, and LoginDay.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyGetContinuousLoginBonus : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int Ret;
	[ProtoBuf(Index=2)]
    public List<LotteryRewardInfo> LoginBousInfo;
	[ProtoBuf(Index=3)]
    public int LoginDay;
}
