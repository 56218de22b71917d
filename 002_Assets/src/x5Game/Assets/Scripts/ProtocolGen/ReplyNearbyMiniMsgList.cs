/*
 * Reply listing nearby mini messages as MiniMsgInfo entries, with a result code Ret.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyNearbyMiniMsgList : ReplyMessage
{
	[ProtoBuf(Index=1)]
    public int Ret;
	[ProtoBuf(Index=2)]
    public List<MiniMsgInfo> MiniMsgInfoList;
}
