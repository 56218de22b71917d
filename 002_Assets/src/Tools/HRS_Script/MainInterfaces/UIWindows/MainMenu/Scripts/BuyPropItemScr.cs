/*
 * One offer in the prop shop. It shows the amount, the price, the currency and prop icons and a
 * discount against the list's first offer, and it runs the purchase. Offers priced in currency 3
 * go to the payment-status check. The rest send a type-specific buy request, whose reply updates
 * the character's gold, diamonds and stamina and then reports success or a shortage.
 */
using UnityEngine;
using Mimemex.Msg;
using MSDK;
using BaseServer;

public class BuyPropItemScr : MonoBehaviour
{
    public delegate void BuySucCallBackHandler(string tipShowString);

    private SellPropInfo data;

    public UILabel number;
    public UISprite currencyTypeGold;
    public UISprite currencyTypeDiamond;
    public UISprite currencyTypeRmb;
    public UISprite iconHeart;
    public UISprite iconGold;
    public UISprite iconDiamonds;
    public UISprite iconScore;
    public UISprite iconBigHorn;
    public UILabel priceLable;

    public UISprite offBack;
    public UILabel offLabel;
    private bool bPopMsgBoxBuyDiamond = false; //是否因为没有足够钻石弹出的确认框
    private bool bPopMsgBoxBuyGold = false;     //是否因为没有足够金币弹出的确认框

    private BuyPropType type;

    BuySucCallBackHandler buySucCallBackHandler;
 
    public void SetData(string name, SellPropInfo data, BuyPropType type, SellPropInfo base_prop_data, BuySucCallBackHandler sucCallback)
    {
        this.data = data;
        this.type = type;
        buySucCallBackHandler = sucCallback;
        number.text = data.Num.ToString();
        priceLable.text = data.Price.ToString();
        // 货币: 1 金币 2 钻石 3 人民币
        currencyTypeGold.gameObject.SetActive(data.CurrencyType == 1);
        currencyTypeDiamond.gameObject.SetActive(data.CurrencyType == 2);
        currencyTypeRmb.gameObject.SetActive(data.CurrencyType == 3);
        iconHeart.gameObject.SetActive(type == BuyPropType.Stamina);
        iconGold.gameObject.SetActive(type == BuyPropType.Gold);
        iconScore.gameObject.SetActive(type == BuyPropType.WorldMatchScore);
        iconBigHorn.gameObject.SetActive(type == BuyPropType.BigHorn);
        iconDiamonds.gameObject.SetActive(data.CurrencyType == 3);
        // The discount shows only against a different offer in the same currency, so the first
        // offer is its own base and shows none.
        if (base_prop_data != data && base_prop_data.CurrencyType == data.CurrencyType)
            ShowOffInfo(data, base_prop_data);
        else
            HideOffInfo();
    }

    void Update()
    { 
    }

    //点击购买物品
    void OnClickBuyItem()
    {
        if (data.CurrencyType == 3)
        {
            OpenIAPFlowCallBack(null);
            return;
        }
        IProp prop = CallCenter.Instance.GetModule<IProp>();
        // Types other than the four listed send nothing.
        switch (type)
        {
            case BuyPropType.Stamina: prop.RequestBuyStaminaProp(data.CurrencyType, data.Price, (int)type, data.Num, RequestBuyCallBack, null); break;
            case BuyPropType.Gold: prop.RequestBuyGoldProp(data.CurrencyType, data.Price, (int)type, data.Num, RequestBuyCallBack, null); break;
            case BuyPropType.WorldMatchScore: prop.RequestBuyWorldMatchScore(data.CurrencyType, data.Price, (int)type, data.Num, RequestBuyCallBack, null); break;
            case BuyPropType.BigHorn: prop.RequestBuyBigHorn(data.CurrencyType, data.Price, (int)type, data.Num, RequestBuyCallBack, null); break;
        }
    }

    private void RequestBuyCallBack(CallCenter.ResultType result, int errorCode, 
            int goldNumber, int diamondNumber, int staminaNumber, object param)
    {
        if (result != CallCenter.ResultType.SUCCEED)
        {
            MessageBox.Alert("", "购买失败");
            return;
        }
        // The balances are written even when errorCode is nonzero, so the shown amounts follow the
        // server after a refused buy.
        MobileCharInfo info = DataManager.Instance.CharInfo;
        info.game_money = goldNumber;
        info.diamond = diamondNumber;
        info.hp = staminaNumber;
        if (errorCode == 0)
        {
            // buySucCallBackHandler must have been passed to SetData, because it is called without
            // a null check.
            buySucCallBackHandler("购买成功");
            return;
        }
        // A nonzero code is treated as a shortage of the offer's currency. Diamond offers prompt a
        // recharge that reopens the shop, and any other currency gets the gold alert.
        bPopMsgBoxBuyDiamond = data.CurrencyType == 2;
        bPopMsgBoxBuyGold = data.CurrencyType == 1;
        if (bPopMsgBoxBuyDiamond)
            MessageBox.Alert("", "钻石不足, 是否充值?", OpenDiamondListCallBack, null, null, null);
        else
            MessageBox.Alert("", "金币不足");
    }

    //显示打折信息
    private void ShowOffInfo(SellPropInfo data, SellPropInfo base_prop_data)
    {
        // 与第一档的单价相比的折扣 (几折)
        int off = data.Price * base_prop_data.Num * 10 / (base_prop_data.Price * data.Num);
        // off is this offer's unit price against the first offer's unit price, in tenths, rounded
        // down by integer division. A base of 10 for 100 and this offer of 60 for 480 give
        // 480·10·10 / (100·60) = 8, shown as 8 with the discount suffix. A value of 10 or more
        // means no saving and hides the tag. The base price and this offer's amount must be
        // nonzero.
        if (off >= 10)
        {
            HideOffInfo();
            return;
        }
        offBack.gameObject.SetActive(true);
        offLabel.gameObject.SetActive(true);
        offLabel.text = off + "折";
    }

    //隐藏打折信息
    private void HideOffInfo()
    {
        offBack.gameObject.SetActive(false);
        offLabel.gameObject.SetActive(false);
    }
    //弹出钻石列表
    private static void OpenDiamondListCallBack(object okparam)
    {
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyProp, null);
    }
    //弹出钻石-人民币页面
    private static void OpenIAPFlowCallBack(object okparam)
    {
        // 米大师支付: 查询到账, 没有到账即未支付
        CallCenter.Instance.PAGetPaymentStatus();
        // The status list is read straight after the query call, and an empty list shows the
        // payment-not-finished alert.
        if (DataManager.Instance.PA_payment_status.Count == 0)
            MessageBox.Alert("", "支付未完成");
    }

    private static void OpenIapTimeLimitCallBack(object par)
    {
        MessageBox.Alert("", "充值太频繁, 请稍后再试");
    }
}
