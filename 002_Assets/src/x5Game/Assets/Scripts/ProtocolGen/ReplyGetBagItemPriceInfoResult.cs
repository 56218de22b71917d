/*
 * Reply with price info for one bag item: a result code, the Commodity info and its ItemTemplate.
 */
using System;
using BaseUtil;

public class ReplyGetBagItemPriceInfoResult : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public Commodity info;
    [ProtoBuf(Index = 3)]
    public ItemTemplate template;
}
