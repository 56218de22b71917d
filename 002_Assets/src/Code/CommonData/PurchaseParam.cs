/*
 * Purchase options: the pay type priority, the client's game money and diamond totals, a force-buy
 * flag, and a flag that leaves the price count unchanged.
 */
using BaseUtil;

public class PurchaseParam
{
	//购买过程参数
	[ProtoBuf(Index = 1)]
	public int PayType;			//枚举类型：_PURCHASE_PAY_TYPE导表生成
	//1购买/使用道具优先使用赠点，2优先使用付费点
	//3购买/使用道具优先使用游戏币，4优先使用钻石
	[ProtoBuf(Index = 2)]
	public int ClientGameMoney;
	[ProtoBuf(Index = 3)]
	public int ClientDiamond;
    [ProtoBuf(Index = 4)]
    public bool ForceBuy;//强制购买
    [ProtoBuf(Index = 5)]
    public bool IgnorePriceCount;//购买物品不减价格计数
}
