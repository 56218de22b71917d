using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using UnityEngine;
using BaseUtil;
using timerx = System.Timers;

public class PropModule : GameModule, IProp
{
    private bool isExpired = false;

    private timerx.Timer timer;
    private List<PropInfo> propInfos;

    private long mOrder;
    private long mRandomOrder;
    private long mBuyStaminaOrder;
    private long mBuyGoldOrder;
    private Dictionary<BuyPropType, List<SellPropInfo>> SellPropInfoDic;
    private long mBuyWordMatchOrder;
    private long mBuyBigHornOrder;

    public static readonly int RANDOM_PROP_ID = 0;

    public override void UpdateModule() { }

    void InitTimer()
    {
      
    }

    void OnTimerTimeOut(object obj, timerx.ElapsedEventArgs args)
    {

    }

    public void GetPropsInfo(GetPropsInfoCallback callback, object param)
    {
            
    }

    public List<PropInfo> GetPlayerBoughtPropsInfo()
    {
        return propInfos;
    }

    void GetPropsInfoFromServer(GetPropsInfoCallback callback, object param)
    {

    }
    void GetPropsInfoFromLocal(GetPropsInfoCallback callback, object param)
    {

    }

    void OnGetPropsInfoFromServer(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }

    void HandleReplyGetPropsInfoMsg(ReplyGetPropsInfo replyMsg, GetPropsInfoCallback callback)
    {
       

    }

    #region 购买道具
    public void BuyProp(int propId, BuyPropCallback callback, object param)
    {
       
    }

    void OnRecvGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public void BuyPropWithOrder(long orderSequence, int propId, BuyPropCallback callback, object param)
    {

    }

    void OnBuyProp(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }

    void HandleReplyBuyPropMsg(ReplyBuyProp replyMsg, BuyPropCallback callback)
    {

    }

    #endregion

    #region 购买随机道具

    public void BuyRandomProp(BuyRandomPropCallback callback, object param)
    {
      
    }

    void OnRecvRandomGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public void BuyRandomPropWithOrder(long orderSequence, BuyRandomPropCallback callback, object param)
    {

    }

    void OnBuyRandomProp(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }

    void HandleReplyBuyRandomPropMsg(ReplyBuyRandomProp replyMsg, BuyRandomPropCallback callback)
    {

    }

    #endregion

    public void ForceExpired()
    {
        timer.Enabled = false;
        isExpired = true;
    }

    void UpdateCharMoney(int totalGold, int totalDiamond)
    {

    }

    #region 获取出售道具列表

    public void GetSellPropList(GetSellPropListCallBack callBack, object param)
    {

    }

    void OnGetSellGoldPropList(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }

    void OnGetWorldMatchScoreList(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
    }

    void OnGetBigHornScoreList(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }

    void OnGetSellStaminaPropList(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
       
    }

    #endregion



    #region 购买游戏内道具 - 金币道具
    public void RequestBuyGoldProp(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {
       
    }

    void OnRecvBuyGoldGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public void RequestBuyGoldPropWithOrder(long orderSequence, int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {

    }
    void OnSellGoldPropBuy(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }

    #endregion


    #region 购买游戏内道具 - 耐力道具
    public void RequestBuyStaminaProp(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {

    }

    void OnRecvBuyStaminaGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public void RequestBuyStaminaPropWithOrder(long orderSequence, int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {

    }
    void OnSellStaminaPropBuy(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }

    #endregion


    #region 购买游戏内道具 - 世界杯比分

    public void RequestBuyWorldMatchScore(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {

    }

    public void RequestBuyWorldMatchPropWithOrder(long orderSequence, int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {

    }
    void OnSellWorldMatchScorePropBuy(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }

    void OnRecvBuyWorldMatchScoreGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    #endregion


    #region 购买游戏内道具 - 大喇叭

    public void RequestBuyBigHorn(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {

    }

    public void RequestBuyBigHornWithOrder(long orderSequence, int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {

    }
    void OnSellBigHornPropBuy(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }

    void OnRecvBuyBigHornGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    #endregion
}

public enum BuyPropType
{
}
