/*
 * Reply carrying a profile card as UserInfoData at Index 1, with the result code after it.
 */
using System;
using BaseUtil;

public class ReplyCardInfoResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public UserInfoData cardInfo;		// 个人资料
    [ProtoBuf(Index = 2)]
    public int nRet;
}
