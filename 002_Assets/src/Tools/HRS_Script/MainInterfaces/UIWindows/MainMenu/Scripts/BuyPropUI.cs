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
    }

    public void EnterBuyPropState(BuyPropType type)
    {
    }

    InfoToast toastsrc;

    public void OnLeaveUI()
    {
    }

    public void OnEnterUI(GameObject uiRoot)
    {
    }

    void EnterBuyStaminaState()
    {
    }

    void EnterBuyGoldState()
    {
    }

    void EnterDiamondState()
    {
    }

    void EnterBuyScoreState()
    {
    }

    void EnterBuyBigHorn()
    {
    }

    private void OnSellListGeted(CallCenter.ResultType result, int errorCode,
            List<SellPropInfo> sellProps, object param)
    {
    }

    private void CreateListItem(List<SellPropInfo> sellProps, BuyPropType type)
    {
    }

    private void OnClickGoBack()
    {
    }

    private void BuySuccessCallBack(string showTipStr)
    {
    }
}
