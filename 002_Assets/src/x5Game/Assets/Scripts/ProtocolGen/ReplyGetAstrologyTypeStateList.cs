/*
 * Reply with a result code and four int open flags, one each for friendship, money, diamond and
 * score.
 */
using System;
using BaseUtil;

public class ReplyGetAstrologyTypeStateList : ReplyMessage
{
    //处理结果
    [ProtoBuf(Index = 1)]
    public int nRet;

    //友情点开启标识
    [ProtoBuf(Index = 2)]
    public int friendshipOpenFlag;

    //符玉开启标识
    [ProtoBuf(Index = 3)]
    public int moneyOpenFlag;

    //钻石开启标识
    [ProtoBuf(Index = 4)]
    public int diamondOpenFlag;

    //积分开启标识
    [ProtoBuf(Index = 5)]
    public int scoreOpenFlag;
}
