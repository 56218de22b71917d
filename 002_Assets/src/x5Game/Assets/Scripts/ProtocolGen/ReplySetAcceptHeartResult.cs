/*
 * Reply that pairs the AcceptHeart flag with a result code nRet.
 */
using System;
using BaseUtil;

public class ReplySetAcceptHeartResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public bool AcceptHeart;		// 是否接受心动
    [ProtoBuf(Index = 2)]
    public int nRet;
}
