/*
 * Reply to buying world match score. It has the same layout as the big horn reply, with score in
 * place of the horn count.
 */
using System;
using BaseUtil;

public class ReplyOnBuyWorldMatchScore : ReplyMessage
{
    //购买结果,如果为0,说明购买成功,如果为其他,则说明购买失败
    [ProtoBuf(Index = 1)]
    public int ret;

    //上方条所需玩家信息数据
    [ProtoBuf(Index = 2)]
    public TopBarInfo info;

    //玩家最新的积分
    [ProtoBuf(Index = 3)]
    public int score;
}
