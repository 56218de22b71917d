/*
 * Manages the player's owned props and prop purchases. The owned-prop list is cached for five
 * minutes using a one-shot System.Timers timer. GetPropsInfo serves the cache until the timer
 * fires, a purchase marks it stale, or ForceExpired is called. Each purchase takes two server
 * calls: first an order sequence, then the buy request, with the order kept in a field. The four
 * sell lists are requested together and share one state array that counts replies down and merges
 * them into one callback. The static UpdateCharMoney writes currency totals into the character
 * data and is also called by other modules.
 */
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using UnityEngine;
using BaseUtil;
using timerx = System.Timers;

public class PropModule : GameModule, IProp
{
    /// <summary>
    /// Set by the timer's Elapsed handler, by a successful purchase and by ForceExpired; cleared
    /// only by InitTimer.
    /// </summary>
    private bool isExpired = false;

    private timerx.Timer timer;
    /// <summary>
    /// Null until the first successful fetch; the same list object is also handed to
    /// DataManager.InGamePropList.
    /// </summary>
    private List<PropInfo> propInfos;

    /// <summary>
    /// Order sequence of the last prop purchase, written just before its buy request is sent. The
    /// other order fields below work the same way for their purchase paths.
    /// </summary>
    private long mOrder;
    private long mRandomOrder;
    private long mBuyStaminaOrder;
    private long mBuyGoldOrder;
    /// <summary>
    /// Recreated by each GetSellPropList call and filled per category by OnSellListPart.
    /// </summary>
    private Dictionary<BuyPropType, List<SellPropInfo>> SellPropInfoDic;
    private long mBuyWordMatchOrder;
    private long mBuyBigHornOrder;

    public static readonly int RANDOM_PROP_ID = 0;

    public override void UpdateModule() { }

    public PropModule()
    {
        // The timer starts at construction, so the first countdown runs from module creation. The
        // first GetPropsInfo still goes to the server because propInfos is null.
        InitTimer();
    }

    void InitTimer()
    {
        // 道具信息缓存 5 分钟后过期, 过期后重新向服务器获取
        if (timer == null)
        {
            timer = new timerx.Timer(5 * 60 * 1000);
            // AutoReset false makes the timer fire once per Start.
            timer.AutoReset = false;
            timer.Elapsed += OnTimerTimeOut;
        }
        // Stopping before starting makes every call restart the full five minutes. For example, a
        // fetch four minutes in gives the cache another five.
        timer.Stop();
        isExpired = false;
        timer.Start();
    }

    void OnTimerTimeOut(object obj, timerx.ElapsedEventArgs args)
    {
        isExpired = true;
    }

    public void GetPropsInfo(GetPropsInfoCallback callback, object param)
    {
        if (propInfos == null || isExpired)
            GetPropsInfoFromServer(callback, param);
        else
            GetPropsInfoFromLocal(callback, param);
    }

    public List<PropInfo> GetPlayerBoughtPropsInfo()
    {
        return propInfos;
    }

    void GetPropsInfoFromServer(GetPropsInfoCallback callback, object param)
    {
        // Only the callback travels with the request; the caller's param is not passed back on
        // this path.
        CallCenter.Instance.SendRequest(new RequestGetPropsInfo(), OnGetPropsInfoFromServer, callback);
    }
    void GetPropsInfoFromLocal(GetPropsInfoCallback callback, object param)
    {
        // The cache path calls back synchronously, inside GetPropsInfo, with SUCCEED and
        // MOBILE_SUCCESS.
        if (callback != null)
            callback(CallCenter.ResultType.SUCCEED, (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS, propInfos);
    }

    void OnGetPropsInfoFromServer(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        GetPropsInfoCallback callback = (GetPropsInfoCallback)param;
        if (result != CallCenter.ResultType.SUCCEED)
        {
            if (callback != null)
                callback(result, -1, null);
            return;
        }
        // Past the result check, the reply is cast directly rather than with as.
        HandleReplyGetPropsInfoMsg((ReplyGetPropsInfo)msg, callback);
    }

    void HandleReplyGetPropsInfoMsg(ReplyGetPropsInfo replyMsg, GetPropsInfoCallback callback)
    {
        if (replyMsg.GetResult == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // On success a null PropsInfo becomes an empty list and the timer restarts. On failure
            // the old cache stays and the callback gets null.
            propInfos = replyMsg.PropsInfo ?? new List<PropInfo>();
            DataManager.Instance.InGamePropList = propInfos;     // 开局面板带进游戏的道具
            InitTimer();
        }
        if (callback != null)
            callback(CallCenter.ResultType.SUCCEED, replyMsg.GetResult, replyMsg.GetResult == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? propInfos : null);
    }

    #region 购买道具
    public void BuyProp(int propId, BuyPropCallback callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvGetOrderSequence, new object[] { propId, callback, param });
    }

    void OnRecvGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        BuyPropCallback callback = (BuyPropCallback)args[1];
        ReplyOrderSequenceResult reply = msg as ReplyOrderSequenceResult;
        if (res != CallCenter.ResultType.SUCCEED || reply.nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, (int)args[0], 0, null);
            return;
        }
        // The caller's param from index 2 is forwarded, so the second step runs like a direct call
        // to BuyPropWithOrder.
        BuyPropWithOrder(reply.orderSequence, (int)args[0], callback, args[2]);
    }

    public void BuyPropWithOrder(long orderSequence, int propId, BuyPropCallback callback, object param)
    {
        mOrder = orderSequence;
        RequestBuyProp req = new RequestBuyProp();
        req.PropId = propId;
        // The state array holds only the prop id and the callback, so every callback from here on
        // passes null as its last argument.
        CallCenter.Instance.SendRequest(req, OnBuyProp, new object[] { propId, callback });
    }

    void OnBuyProp(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        BuyPropCallback callback = (BuyPropCallback)args[1];
        if (result != CallCenter.ResultType.SUCCEED)
        {
            if (callback != null)
                callback(result, -1, (int)args[0], 0, null);
            return;
        }
        HandleReplyBuyPropMsg((ReplyBuyProp)msg, callback);
    }

    void HandleReplyBuyPropMsg(ReplyBuyProp replyMsg, BuyPropCallback callback)
    {
        // amount stays 0 unless the cache holds an entry with the bought id. If Num 3 is cached,
        // the entry becomes 4 and the callback reports 4.
        int amount = 0;
        if (replyMsg.BuyResult == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            UpdateCharMoney(replyMsg.TotalGold, replyMsg.TotalDiamond);
            // 本地缓存里的道具数量加一; 下次获取道具列表时以服务器为准
            if (propInfos != null)
            {
                foreach (PropInfo info in propInfos)
                {
                    if (info.Id == replyMsg.Id)
                        amount = ++info.Num;
                }
            }
            // Marking the cache stale makes the next GetPropsInfo fetch the server's numbers.
            isExpired = true;
        }
        if (callback != null)
            callback(CallCenter.ResultType.SUCCEED, replyMsg.BuyResult, replyMsg.Id, amount, null);
    }

    #endregion

    #region 购买随机道具

    public void BuyRandomProp(BuyRandomPropCallback callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvRandomGetOrderSequence, new object[] { callback, param });
    }

    void OnRecvRandomGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        BuyRandomPropCallback callback = (BuyRandomPropCallback)args[0];
        ReplyOrderSequenceResult reply = msg as ReplyOrderSequenceResult;
        if (res != CallCenter.ResultType.SUCCEED || reply.nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, null);
            return;
        }
        BuyRandomPropWithOrder(reply.orderSequence, callback, args[1]);
    }

    public void BuyRandomPropWithOrder(long orderSequence, BuyRandomPropCallback callback, object param)
    {
        mRandomOrder = orderSequence;
        // The caller's param is not forwarded; only the callback goes with the request.
        CallCenter.Instance.SendRequest(new RequestBuyRandomProp(), OnBuyRandomProp, callback);
    }

    void OnBuyRandomProp(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        BuyRandomPropCallback callback = (BuyRandomPropCallback)param;
        if (result != CallCenter.ResultType.SUCCEED)
        {
            if (callback != null)
                callback(result, -1, null);
            return;
        }
        HandleReplyBuyRandomPropMsg((ReplyBuyRandomProp)msg, callback);
    }

    void HandleReplyBuyRandomPropMsg(ReplyBuyRandomProp replyMsg, BuyRandomPropCallback callback)
    {
        if (replyMsg.BuyResult == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            isExpired = true;
            // Only gold is overwritten. The callback's list argument is null on every path of the
            // random purchase.
            UpdateCharMoney(replyMsg.TotalGold, -1);
        }
        if (callback != null)
            callback(CallCenter.ResultType.SUCCEED, replyMsg.BuyResult, null);
    }

    #endregion

    public void ForceExpired()
    {
        // Disabling the timer stops the countdown. The next successful fetch calls InitTimer,
        // which restarts it and clears the flag.
        timer.Enabled = false;
        isExpired = true;
    }

    // 回复带回的金币/钻石写入角色数据; -1 不变
    public static void UpdateCharMoney(int totalGold, int totalDiamond)
    {
        MobileCharInfo info = DataManager.Instance.CharInfo;
        if (info == null)
            return;
        // Any negative value leaves that field alone, e.g. UpdateCharMoney(-1, 120) sets only
        // diamonds to 120. Without character data nothing happens.
        if (totalGold >= 0)
            info.game_money = totalGold;
        if (totalDiamond >= 0)
            info.diamond = totalDiamond;
    }

    #region 获取出售道具列表

    public void GetSellPropList(GetSellPropListCallBack callBack, object param)
    {
        // 四种出售列表一起获取, 全部回来后合并回调
        SellPropInfoDic = new Dictionary<BuyPropType, List<SellPropInfo>>();
        // Shared state: [0] callback, [1] param, [2] replies still pending, starting at 4, [3] the
        // first error code, [4] the first failing ResultType. All four handlers edit this one
        // array.
        object[] args = new object[] { callBack, param, 4, (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS, CallCenter.ResultType.SUCCEED };
        // The four requests go out back to back, and their replies may arrive in any order; the
        // merge waits for all of them.
        CallCenter.Instance.SendRequest(new RequestGetSellGoldPropList(), OnGetSellGoldPropList, args);
        CallCenter.Instance.SendRequest(new RequestGetSellStaminaPropList(), OnGetSellStaminaPropList, args);
        CallCenter.Instance.SendRequest(new RequestGetSellWorldMatchScoreList(), OnGetWorldMatchScoreList, args);
        CallCenter.Instance.SendRequest(new RequestGetSellBigHornScoreList(), OnGetBigHornScoreList, args);
    }

    void OnGetSellGoldPropList(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        ReplyGetSellGoldPropList reply = msg as ReplyGetSellGoldPropList;
        // Gold and stamina replies report their code in BuyResult and nest the list in PropData.
        // World match replies use ret, and big horn replies use ret with the list on the reply
        // itself.
        OnSellListPart(result, BuyPropType.Gold, reply != null ? reply.BuyResult : -1, reply != null && reply.PropData != null ? reply.PropData.PropInfoList : null, param);
    }

    void OnGetWorldMatchScoreList(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        ReplyGetSellWorldMatchScoreList reply = msg as ReplyGetSellWorldMatchScoreList;
        OnSellListPart(result, BuyPropType.WorldMatchScore, reply != null ? reply.ret : -1, reply != null && reply.PropData != null ? reply.PropData.PropInfoList : null, param);
    }

    void OnGetBigHornScoreList(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        ReplyGetSellBigHornScoreList reply = msg as ReplyGetSellBigHornScoreList;
        OnSellListPart(result, BuyPropType.BigHorn, reply != null ? reply.ret : -1, reply != null ? reply.PropInfoList : null, param);
    }

    void OnGetSellStaminaPropList(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        ReplyGetSellStaminaPropList reply = msg as ReplyGetSellStaminaPropList;
        OnSellListPart(result, BuyPropType.Stamina, reply != null ? reply.BuyResult : -1, reply != null && reply.PropData != null ? reply.PropData.PropInfoList : null, param);
    }

    // 一种出售列表到达: 记下, 每项记下所属列表; 四种都到达后回调 (结果取第一个失败的)
    void OnSellListPart(CallCenter.ResultType result, BuyPropType type, int errorCode, List<SellPropInfo> list, object param)
    {
        object[] args = (object[])param;
        if (result == CallCenter.ResultType.SUCCEED && errorCode == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // Each item is tagged with its category so the merged list can still tell them apart;
            // a null list is stored as empty.
            SellPropInfoDic[type] = list ?? new List<SellPropInfo>();
            SellPropInfoDic[type].ForEach(p => p.PropType = type);
        }
        else if ((int)args[3] == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // Only the first failure is recorded, because the slot is written only while it still
            // holds MOBILE_SUCCESS; a transport failure is recorded as -1.
            args[3] = result != CallCenter.ResultType.SUCCEED ? -1 : errorCode;
            args[4] = result;
        }
        // With the counter at 4, the fourth reply takes it to 0 and triggers the merge; earlier
        // replies return here.
        args[2] = (int)args[2] - 1;
        if ((int)args[2] > 0)
            return;
        // Categories that failed are missing from the merged list, which follows the dictionary's
        // order. The callback gets the list together with the first failure's codes.
        List<SellPropInfo> all = new List<SellPropInfo>();
        foreach (List<SellPropInfo> l in SellPropInfoDic.Values)
            all.AddRange(l);
        GetSellPropListCallBack callBack = (GetSellPropListCallBack)args[0];
        if (callBack != null)
            callBack((CallCenter.ResultType)args[4], (int)args[3], all, args[1]);
    }

    // 取订单号的回复: 失败时直接回调, 成功返回订单号
    static bool OrderSequenceFailed(CallCenter.ResultType res, ReplyMessage msg, object[] args, out long order)
    {
        ReplyOrderSequenceResult reply = msg as ReplyOrderSequenceResult;
        order = reply != null ? reply.orderSequence : 0;
        // State layout shared by the four buy paths: [0] currency type, [1] price, [2] buy prop
        // type, [3] buy count, [4] callback, [5] param. Returns true after reporting a failure, so
        // the caller stops.
        if (res == CallCenter.ResultType.SUCCEED && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            return false;
        RequestBuyPropCallBack callback = (RequestBuyPropCallBack)args[4];
        if (callback != null)
            callback(res, reply != null ? reply.nRet : -1, 0, 0, 0, args[5]);
        return true;
    }

    static SellPropInfo MakeSellPropInfo(int currencyType, int price, int buyNum)
    {
        SellPropInfo info = new SellPropInfo();
        info.CurrencyType = currencyType;
        info.Price = price;
        info.Num = buyNum;
        return info;
    }

    // 购买出售道具的回复: 把顶栏信息(金币/钻石/体力)交给回调
    static void OnSellPropBought(CallCenter.ResultType result, int errorCode, TopBarInfo info, object param)
    {
        // Here param is the two-element [callback, param] array built by the WithOrder methods,
        // not the six-element one.
        object[] args = (object[])param;
        RequestBuyPropCallBack callback = (RequestBuyPropCallBack)args[0];
        // Gold and diamonds come from the reply's top bar info; m_hp is only reported to the
        // callback.
        if (result == CallCenter.ResultType.SUCCEED && errorCode == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && info != null)
            UpdateCharMoney(info.m_money, info.m_diamond);
        if (callback == null)
            return;
        // A transport failure reports -1 and zeros. Otherwise the callback gets the server code
        // and the top bar figures, or zeros when info is missing.
        if (result != CallCenter.ResultType.SUCCEED)
            callback(result, -1, 0, 0, 0, args[1]);
        else
            callback(result, errorCode, info != null ? info.m_money : 0, info != null ? info.m_diamond : 0, info != null ? info.m_hp : 0, args[1]);
    }
    #endregion



    #region 购买游戏内道具 - 金币道具
    public void RequestBuyGoldProp(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {
        // The second step, RequestBuyGoldPropWithOrder, is also public and can be called with an
        // order sequence obtained elsewhere; the other three buy paths are built the same way.
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvBuyGoldGetOrderSequence, new object[] { currencyType, price, buyPropType, buyNum, callback, param });
    }

    void OnRecvBuyGoldGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        long order;
        if (OrderSequenceFailed(res, msg, args, out order))
            return;
        RequestBuyGoldPropWithOrder(order, (int)args[0], (int)args[1], (int)args[2], (int)args[3], (RequestBuyPropCallBack)args[4], args[5]);
    }

    public void RequestBuyGoldPropWithOrder(long orderSequence, int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {
        mBuyGoldOrder = orderSequence;
        RequestBuySellGoldProp req = new RequestBuySellGoldProp();
        req.info = MakeSellPropInfo(currencyType, price, buyNum);
        CallCenter.Instance.SendRequest(req, OnSellGoldPropBuy, new object[] { callback, param });
    }
    void OnSellGoldPropBuy(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        ReplyBuySellGoldProp reply = msg as ReplyBuySellGoldProp;
        OnSellPropBought(result, reply != null ? reply.BuyResult : -1, reply != null ? reply.info : null, param);
    }

    #endregion


    #region 购买游戏内道具 - 耐力道具
    public void RequestBuyStaminaProp(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvBuyStaminaGetOrderSequence, new object[] { currencyType, price, buyPropType, buyNum, callback, param });
    }

    void OnRecvBuyStaminaGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        long order;
        if (OrderSequenceFailed(res, msg, args, out order))
            return;
        RequestBuyStaminaPropWithOrder(order, (int)args[0], (int)args[1], (int)args[2], (int)args[3], (RequestBuyPropCallBack)args[4], args[5]);
    }

    public void RequestBuyStaminaPropWithOrder(long orderSequence, int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {
        mBuyStaminaOrder = orderSequence;
        RequestBuySellStaminaProp req = new RequestBuySellStaminaProp();
        req.info = MakeSellPropInfo(currencyType, price, buyNum);
        CallCenter.Instance.SendRequest(req, OnSellStaminaPropBuy, new object[] { callback, param });
    }
    void OnSellStaminaPropBuy(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        ReplyBuySellStaminaProp reply = msg as ReplyBuySellStaminaProp;
        OnSellPropBought(result, reply != null ? reply.BuyResult : -1, reply != null ? reply.info : null, param);
    }

    #endregion


    #region 购买游戏内道具 - 世界杯比分

    public void RequestBuyWorldMatchScore(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvBuyWorldMatchScoreGetOrderSequence, new object[] { currencyType, price, buyPropType, buyNum, callback, param });
    }

    public void RequestBuyWorldMatchPropWithOrder(long orderSequence, int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {
        mBuyWordMatchOrder = orderSequence;
        RequestBuyWorldMatchScore req = new RequestBuyWorldMatchScore();
        req.info = MakeSellPropInfo(currencyType, price, buyNum);
        CallCenter.Instance.SendRequest(req, OnSellWorldMatchScorePropBuy, new object[] { callback, param });
    }
    void OnSellWorldMatchScorePropBuy(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        ReplyOnBuyWorldMatchScore reply = msg as ReplyOnBuyWorldMatchScore;
        // On success the world match score is written into the character data before the shared
        // reply handling runs.
        if (reply != null && reply.ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            DataManager.Instance.CharInfo.worldMatchScore = reply.score;
        OnSellPropBought(result, reply != null ? reply.ret : -1, reply != null ? reply.info : null, param);
    }

    void OnRecvBuyWorldMatchScoreGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        long order;
        if (OrderSequenceFailed(res, msg, args, out order))
            return;
        RequestBuyWorldMatchPropWithOrder(order, (int)args[0], (int)args[1], (int)args[2], (int)args[3], (RequestBuyPropCallBack)args[4], args[5]);
    }

    #endregion


    #region 购买游戏内道具 - 大喇叭

    public void RequestBuyBigHorn(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvBuyBigHornGetOrderSequence, new object[] { currencyType, price, buyPropType, buyNum, callback, param });
    }

    public void RequestBuyBigHornWithOrder(long orderSequence, int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param)
    {
        mBuyBigHornOrder = orderSequence;
        RequestBuyBigHorn req = new RequestBuyBigHorn();
        req.info = MakeSellPropInfo(currencyType, price, buyNum);
        CallCenter.Instance.SendRequest(req, OnSellBigHornPropBuy, new object[] { callback, param });
    }
    void OnSellBigHornPropBuy(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        ReplyOnBuyBigHorn reply = msg as ReplyOnBuyBigHorn;
        OnSellPropBought(result, reply != null ? reply.ret : -1, reply != null ? reply.info : null, param);
    }

    void OnRecvBuyBigHornGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        long order;
        if (OrderSequenceFailed(res, msg, args, out order))
            return;
        RequestBuyBigHornWithOrder(order, (int)args[0], (int)args[1], (int)args[2], (int)args[3], (RequestBuyPropCallBack)args[4], args[5]);
    }

    #endregion
}

/// <summary>
/// Tags for the four sell lists. They are the keys of SellPropInfoDic and are stored in each
/// SellPropInfo.PropType.
/// </summary>
public enum BuyPropType
{
    Stamina = 1,
    Gold = 2,
    WorldMatchScore = 3,
    BigHorn = 4,
}
