/*
 * Reply to resetting an adventure, with a result code Ret and the resulting game money.
 */
using System;
using BaseUtil;

public class ReplyResetAdvResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int Ret;
    [ProtoBuf(Index = 2)]
    public int mGameMoney;
}
