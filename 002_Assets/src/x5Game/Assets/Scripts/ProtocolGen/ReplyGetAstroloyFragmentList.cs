/*
 * Reply listing scrap exchange items. It comes with the scrap count, a result code and the item
 * templates sent alongside.
 */
using System;
using System.Collections.Generic;
using BaseUtil;

public class ReplyGetAstroloyFragmentList : ReplyMessage
{
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public int scrap;
    [ProtoBuf(Index = 3)]
    public List<ScrapExchangeItemInfo> seInfoList;
	[ProtoBuf(Index=4)]
	public List<ItemTemplate> itemTemplateList;
}
