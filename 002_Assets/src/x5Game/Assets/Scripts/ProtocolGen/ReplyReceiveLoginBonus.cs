/*
 * Reply to receiving the login bonus, with a result code Ret and the updated gold and diamond
 * totals.
 */
using System;
using BaseUtil;

public class ReplyReceiveLoginBonus : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int Ret;
    [ProtoBuf(Index = 2)]
    public int TotalGold;
    [ProtoBuf(Index=3)]
    public int TotalDiamond;
}
