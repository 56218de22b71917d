using System;
using BaseUtil;


/// <summary>
/// retDesc carries text beside the numeric nRet.
/// </summary>
public class Reply_PurchaseResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public int GameMoney;           // 符玉数, 如果是符玉或者达利奇图消费, 则有这个字段
    [ProtoBuf(Index = 3)]
    public int Diamond;             // 钻石数, 如果是钻石消费, 则有这个字段
	[ProtoBuf(Index = 4)]
	public string retDesc;		//返回文本描述
}
