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

    }

    void Update()
    { 
    }

    //点击购买物品
    void OnClickBuyItem()
    {
    }

    private void RequestBuyCallBack(CallCenter.ResultType result, int errorCode, 
            int goldNumber, int diamondNumber, int staminaNumber, object param)
    {
    }

    //显示打折信息
    private void ShowOffInfo(SellPropInfo data, SellPropInfo base_prop_data)
    {
    }

    //隐藏打折信息
    private void HideOffInfo()
    {
    }
    //弹出钻石列表
    private static void OpenDiamondListCallBack(object okparam)
    {
    }
    //弹出钻石-人民币页面
    private static void OpenIAPFlowCallBack(object okparam)
    {
    }

    private static void OpenIapTimeLimitCallBack(object par)
    {
    }
}
