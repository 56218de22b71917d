/*
 * Prop shop window. It picks the offer list by the buyPropType in CommonInfo, which callers set
 * before switching here, sets the title, asks for the sell list and builds one BuyPropItemScr per
 * offer. Each request passes the buy type as its param, and the callback keeps only offers of that
 * type. Leaving the UI rebuilds with an empty list, which destroys the rows.
 */
using UnityEngine;
using System.Collections.Generic;
using Mimemex.Msg;

using BaseUtil;
using HRS.Report;
using BaseServer;

public class BuyPropUI : MonoBehaviour
{
    public Transform listItemRoot;
    public UILabel titleLable;
    List<GameObject> itemsList = new List<GameObject>();

    public LobbyMain mMain;
    BuyPropType preBuyPropType;
    BuyPropType curBuyPropType;

    public void SaveBuyPropType()
    {
        // Copies the current type so it can be read later as preBuyPropType.
        preBuyPropType = curBuyPropType;
    }

    public void EnterBuyPropState(BuyPropType type)
    {
        switch (type)
        {
            case BuyPropType.Gold: EnterBuyGoldState(); break;
            case BuyPropType.WorldMatchScore: EnterBuyScoreState(); break;
            case BuyPropType.BigHorn: EnterBuyBigHorn(); break;
            // Any type not listed, stamina included, opens the stamina list.
            default: EnterBuyStaminaState(); break;
        }
    }

    InfoToast toastsrc;

    public void OnLeaveUI()
    {
        CreateListItem(new List<SellPropInfo>(), curBuyPropType);
    }

    public void OnEnterUI(GameObject uiRoot)
    {
        mMain = uiRoot.GetComponent<LobbyMain>();
        toastsrc = GameUI.tipManagger;
        EnterBuyPropState(CommonInfo.Instance.buyPropType);
    }

    void EnterBuyStaminaState()
    {
        curBuyPropType = BuyPropType.Stamina;
        titleLable.text = "购买体力";
        CallCenter.Instance.GetModule<IProp>().GetSellPropList(OnSellListGeted, curBuyPropType);
    }

    void EnterBuyGoldState()
    {
        curBuyPropType = BuyPropType.Gold;
        titleLable.text = "购买金币";
        CallCenter.Instance.GetModule<IProp>().GetSellPropList(OnSellListGeted, curBuyPropType);
    }

    void EnterDiamondState()
    {
        // 钻石由米大师充值: 列出已支付到账的
        titleLable.text = "购买钻石";
        // The null param leaves the reply unfiltered, and curBuyPropType keeps its previous value
        // for the rows.
        CallCenter.Instance.PAGetGetItem(OnSellListGeted, null);
    }

    void EnterBuyScoreState()
    {
        curBuyPropType = BuyPropType.WorldMatchScore;
        titleLable.text = "购买积分";
        CallCenter.Instance.GetModule<IProp>().GetSellPropList(OnSellListGeted, curBuyPropType);
    }

    void EnterBuyBigHorn()
    {
        curBuyPropType = BuyPropType.BigHorn;
        titleLable.text = "购买大喇叭";
        CallCenter.Instance.GetModule<IProp>().GetSellPropList(OnSellListGeted, curBuyPropType);
    }

    private void OnSellListGeted(CallCenter.ResultType result, int errorCode,
            List<SellPropInfo> sellProps, object param)
    {
        if (result != CallCenter.ResultType.SUCCEED || errorCode != 0)
        {
            toastsrc.OnPromptEvent("获取商品列表失败");
            return;
        }
        // param carries the buy type from the request, and null keeps every offer.
        CreateListItem(param == null ? sellProps : sellProps.FindAll(p => p.PropType == (BuyPropType)param), curBuyPropType);
    }

    private void CreateListItem(List<SellPropInfo> sellProps, BuyPropType type)
    {
        foreach (GameObject go in itemsList)
            Destroy(go);
        itemsList.Clear();
        foreach (SellPropInfo info in sellProps)
        {
            GameObject go = NGUITools.AddChild(listItemRoot.gameObject, (GameObject)Resources.Load("UI/BuyProp/BuyPropItemScr"));
            // Every row gets the list's first offer as its discount base, so the server's order
            // decides the reference price. An empty list skips the loop, so sellProps[0] is never
            // read.
            go.GetComponent<BuyPropItemScr>().SetData(titleLable.text, info, type, sellProps[0], BuySuccessCallBack);
            itemsList.Add(go);
        }
    }

    private void OnClickGoBack()
    {
        mMain.GoBackToPrevUI();
    }

    private void BuySuccessCallBack(string showTipStr)
    {
        toastsrc.OnPromptEvent(showTipStr);
    }
}
