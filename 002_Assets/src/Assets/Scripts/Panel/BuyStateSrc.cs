using BaseUtilV2;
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
    }

    private void OnTexLoad(string path, string name, object obj, object param)
    {
    }

    public void OnClickDays1()
    {
    }

    public void OnClickDays2()
    {
    }

    private void OnClickClose()
    {
    }

    private void OnClickCancel(object o)
    {
    }

    private void OnSwitchResult(CallCenter.ResultType result, int errorCode)
    {
    }

    private void OnCancelBuyGoldOrDiamond(object o)
    {
    }

    private void OnClickBuy()
    {
    }

    private void BuyItemCallBack(object param)
    {
    }

    private void OnPopupCallback1(object par)
    {
    }

    private void OnPopupCallback2(object par)
    {
    }

    private void OnPopupCallback3(object par)
    {
    }
}
