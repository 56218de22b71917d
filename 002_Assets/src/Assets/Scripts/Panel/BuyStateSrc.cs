/*
 * Purchase dialog for a shop item. SetData fills the name, introduction, charm, rank, tags and up
 * to LbDays.Length durations from the price list, starts the icon load and selects the first
 * price; the duration toggles switch between prices. Buying checks the balance in the selected
 * currency and offers a top-up route when it is short. Otherwise it sends the purchase and closes
 * after a success alert.
 */
using BaseUtilV2;
using System.Collections.Generic;
using UnityEngine;

public class BuyStateSrc : MonoBehaviour
{
    private ShopItem data;
    public UILabel LbName;
    public UILabel LbAttr1;
    public UILabel LbAttr2;
    public UILabel LbPrice;
    public UILabel[] LbDays;
    public UISprite SpCashDiamond;
    public UISprite SpCashMoney;
    public UISprite SpTagNew;
    public UISprite SpTagOnSale;
    public UISprite SpRank;
    public UITexture icon;
    public UISprite DefaultIcon;
    public UIToggle TgTime1;
    public UIToggle TgTime2;
    private int selectDays;
    private int selectCost;

    public BuyStateSrc()
    {
    }

    public void SetData(ShopItem data)
    {
        this.data = data;
        LbName.text = data.template.name;
        LbAttr1.text = data.template.introduction;
        LbAttr2.text = data.template.charm.ToString();
        SpRank.spriteName = "rank_" + data.template.quality_rank;
        SpTagNew.gameObject.SetActive(data.commodity.isNew);
        // The on-sale tag shows only when the promotion list has entries.
        SpTagOnSale.gameObject.SetActive(data.commodity.promotion_list != null && data.commodity.promotion_list.Count > 0);
        // 两种期限: 价格表的前两项
        List<CommodityPrice> prices = data.commodity.price_list;
        for (int i = 0; i < LbDays.Length; i++)
            LbDays[i].text = i < prices.Count ? prices[i].count + "天" : "";
        // The second toggle appears only when a second price exists, which OnClickDays2 needs.
        TgTime2.gameObject.SetActive(prices.Count > 1);
        DefaultIcon.gameObject.SetActive(true);
        ResourceManager.Instance.CreateResource(data.template.icon_file, OnTexLoad);
        // Needs at least one price, because OnClickDays1 reads price_list[0].
        OnClickDays1();
        gameObject.SetActive(true);
    }

    private void OnTexLoad(string path, string name, object obj, object param)
    {
        icon.mainTexture = obj as Texture;
        DefaultIcon.gameObject.SetActive(icon.mainTexture == null);
    }

    public void OnClickDays1()
    {
        SelectPrice(data.commodity.price_list[0]);
    }

    public void OnClickDays2()
    {
        SelectPrice(data.commodity.price_list[1]);
    }

    private void OnClickClose()
    {
        gameObject.SetActive(false);
    }

    private void OnClickCancel(object o)
    {
        OnClickClose();
    }

    private void OnSwitchResult(CallCenter.ResultType result, int errorCode)
    {
        // Closes only on a successful switch with error code 0.
        if (result == CallCenter.ResultType.SUCCEED && errorCode == 0)
            OnClickClose();
    }

    private void OnCancelBuyGoldOrDiamond(object o)
    {
        OnClickClose();
    }

    private void OnClickBuy()
    {
        // The currency is read from whichever sprite SelectPrice activated.
        bool diamond = SpCashDiamond.gameObject.activeSelf;
        MobileCharInfo info = DataManager.Instance.CharInfo;
        // Diamonds are checked for diamond prices and game_money otherwise. For example, 80
        // diamonds against a cost of 100 opens the top-up prompt and sends nothing.
        if ((diamond ? info.diamond : info.game_money) < selectCost)
        {
            MessageBox.Alert("", diamond ? "钻石不足, 是否充值?" : "金币不足, 是否购买金币?", diamond ? (BtnClickCallBack)OnPopupCallback2 : OnPopupCallback1, null, OnCancelBuyGoldOrDiamond, null);
            return;
        }
        BuyItemInfo item = new BuyItemInfo();
        item.ItemType = data.commodity.item_type_id;
        item.Count = selectDays;
        // For diamond prices the cost goes in the first amount, otherwise in the second; the item
        // count is the chosen number of days.
        CallCenter.Instance.GetModule<IShop>().DoPurchase(diamond ? selectCost : 0, diamond ? 0 : selectCost, new List<BuyItemInfo> { item }, delegate(CallCenter.ResultType result, int err, object reply, object param)
        {
            if (result == CallCenter.ResultType.SUCCEED && err == 0)
                MessageBox.Alert("", "购买成功", BuyItemCallBack, null);
            else
                MessageBox.Alert("", "购买失败", OnPopupCallback3, null);
        }, null);
    }

    private void BuyItemCallBack(object param)
    {
        OnClickClose();
    }

    private void OnPopupCallback1(object par)
    {
        // 金币不足: 去道具商店买金币
        CommonInfo.Instance.buyPropType = BuyPropType.Gold;
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyProp, OnSwitchResult);
    }

    private void OnPopupCallback2(object par)
    {
        // 钻石不足: 去道具商店充值钻石
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyProp, OnSwitchResult);
    }

    // 选中一种期限: 记下天数和价格, 显示价格和货币
    private void SelectPrice(CommodityPrice price)
    {
        selectDays = price.count;
        selectCost = price.price;
        LbPrice.text = selectCost.ToString();
        // currency_type 2 shows the diamond sprite; any other value shows the money sprite.
        SpCashDiamond.gameObject.SetActive(price.currency_type == 2);
        SpCashMoney.gameObject.SetActive(price.currency_type != 2);
    }

    private void OnPopupCallback3(object par)
    {
        OnClickClose();
    }
}
