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
	public BuyPropType BuyType; //所属的出售列表 (客户端记下, 不上线)
};
