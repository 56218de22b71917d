/*
 * One sale offer: a quantity, a currency type and a price.
 */
using System;
using BaseUtil;

public class SellPropInfo
{
	[ProtoBuf(Index=1)]
	public int Num;             //道具数量
	[ProtoBuf(Index=2)]
	public int CurrencyType;    //使用何种货币：三个PURCHASE_PAY_TYPE_XXX类型中的一种
	[ProtoBuf(Index=3)]
	public int Price;           //价格
	/// <summary>
	/// This field is untagged, so any value here comes from local code and not from the message.
	/// </summary>
	public BuyPropType PropType;    //哪一种出售列表 (不上网络)
};
