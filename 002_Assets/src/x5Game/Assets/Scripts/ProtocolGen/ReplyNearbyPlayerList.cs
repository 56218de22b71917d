/*
 * Reply listing nearby players as NearbyPlayerInfo entries, with a result code Ret.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyNearbyPlayerList : ReplyMessage
{
	[ProtoBuf(Index=1)]
    public int Ret;
	[ProtoBuf(Index=2)]
    public List<NearbyPlayerInfo> NearbyPlayerInfoList;
}
