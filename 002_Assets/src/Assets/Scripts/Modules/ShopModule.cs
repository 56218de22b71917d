/*
 * Caches shop item pages by dress tag and runs the two-step purchase flow. Each of the five tags
 * has its own list and CacheTimer. GetShopItem serves the cached list while it is fresh and holds
 * the same page index; otherwise it fetches and refills that list in place. A purchase first
 * obtains an order sequence, then sends the cart with that order. A successful purchase writes new
 * currency totals into the character data.
 */
using BaseUtil;
using ClientServiceCommon;
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Stale when forced, never stamped, or older than five minutes; tracks one cached page index.
/// </summary>
public class CacheTimer
{
    private bool mNeedQuerry;           //是否需要查询
    private long mLastQuerryTm;             //上次查询时间
    /// <summary>
    /// 0 by default, so before any fetch page 0 matches, but NeedQuerry is still true then.
    /// </summary>
    public int PageIndex;                   //缓存的是哪一页
    public CacheTimer()
    {
        mNeedQuerry = false;
        mLastQuerryTm = 0;
    }

    //缓存的有效时间
    public static readonly TimeSpan CacheTime = TimeSpan.FromMinutes(5);

    public bool NeedQuerry
    {
        get { return mNeedQuerry || mLastQuerryTm == 0 || DateTime.UtcNow.Ticks - mLastQuerryTm > CacheTime.Ticks; }
        set { mNeedQuerry = value; }
    }

    /// <summary>
    /// Stamps the current UTC time and clears the forced flag.
    /// </summary>
    public void UpdateLastQuerryTm()
    {
        mLastQuerryTm = DateTime.UtcNow.Ticks;
        mNeedQuerry = false;
    }
}

//商城模块
public class ShopModule : GameModule, IShop
{
    private long mShoppingOrder;

    private List<ShopItem> mShopAllItemList;
    private List<ShopItem> mShopSuitItemList;
    private List<ShopItem> mShopFaceItemList;
    private List<ShopItem> mShopHairItemList;
    private List<ShopItem> mShopSpItemList;

    private CacheTimer mTagAllListTimer;
    private CacheTimer mTagSuitListTimer;
    private CacheTimer mTagHairListTimer;
    private CacheTimer mTagFaceListTimer;
    private CacheTimer mTagSpListTimer;
    public override void UpdateModule() { }

    public ShopModule()
    {
        mShopAllItemList = new List<ShopItem>();
        mShopSuitItemList = new List<ShopItem>();
        mShopFaceItemList = new List<ShopItem>();
        mShopHairItemList = new List<ShopItem>();
        mShopSpItemList = new List<ShopItem>();
        mTagAllListTimer = new CacheTimer();
        mTagSuitListTimer = new CacheTimer();
        mTagHairListTimer = new CacheTimer();
        mTagFaceListTimer = new CacheTimer();
        mTagSpListTimer = new CacheTimer();
    }

    //标签: 0 全部, 1 套装, 2 发型, 3 脸型, 4 特殊
    private List<ShopItem> GetTagList(DressTagType type)
    {
        // Tag values outside 1 to 4 fall back to the all-items list.
        switch ((int)type)
        {
            case 1: return mShopSuitItemList;
            case 2: return mShopHairItemList;
            case 3: return mShopFaceItemList;
            case 4: return mShopSpItemList;
            default: return mShopAllItemList;
        }
    }

    private CacheTimer GetTagTimer(DressTagType type)
    {
        switch ((int)type)
        {
            case 1: return mTagSuitListTimer;
            case 2: return mTagHairListTimer;
            case 3: return mTagFaceListTimer;
            case 4: return mTagSpListTimer;
            default: return mTagAllListTimer;
        }
    }

    #region 获取商城列表
    public void GetShopItem(DressTagType type, int pageIndex, CallBack_ForUI<List<ShopItem>> callback, object param)
    {
        // 该标签同一页的缓存未到期时直接用本地列表
        if (!GetTagTimer(type).NeedQuerry && GetTagTimer(type).PageIndex == pageIndex)
        {
            if (callback != null)
                callback(CallCenter.ResultType.SUCCEED, (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS, GetTagList(type), param);
            return;
        }
        SendGetShopItemRequest(type, pageIndex, callback, param);
    }

    private void SendGetShopItemRequest(DressTagType type, int pageIndex, CallBack_ForUI<List<ShopItem>> callback, object param)
    {
        RequestGetCommodityList req = new RequestGetCommodityList();
        req.pageIndex = pageIndex;
        req.tagType = (int)type;
        // State layout: [0] tag, [1] callback, [2] param, [3] page index.
        CallCenter.Instance.SendRequest(req, OnShopItemGeted, new object[] { type, callback, param, pageIndex });
    }

    private void OnShopItemGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        DressTagType type = (DressTagType)args[0];
        CallBack_ForUI<List<ShopItem>> callback = (CallBack_ForUI<List<ShopItem>>)args[1];
        ReplyGetCommodityListResult reply = msg as ReplyGetCommodityListResult;
        // On failure the cached list and timer stay as they were, and the callback gets null.
        if (res != CallCenter.ResultType.SUCCEED || reply.nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, null, args[2]);
            return;
        }
        List<ShopItem> list = GetTagList(type);
        // The tag's list is cleared and refilled in place, so a list returned earlier shows the
        // new page.
        list.Clear();
        if (reply.itemList != null)
        {
            foreach (Commodity c in reply.itemList)
            {
                ItemTemplate template = reply.itemTemplateList != null ? reply.itemTemplateList.Find(t => t.type_id == c.item_type_id) : null;
                list.Add(new ShopItem(c, template));
            }
        }
        // The timer is stamped only after the list is filled; the page index recorded is the
        // requested one.
        GetTagTimer(type).UpdateLastQuerryTm();
        GetTagTimer(type).PageIndex = (int)args[3];
        if (callback != null)
            callback(res, (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS, list, args[2]);
    }

    public List<ShopItem> GetLocalShopItemList()
    {
        // Returns the all-items list only, whichever tag was fetched last.
        return mShopAllItemList;
    }
    #endregion

    #region 购物接口
    /// <summary>
    /// 种类最好不要超过50种，没种不超过100个
    /// </summary>
    public void DoPurchase(int diamondValue, int goldValue, List<BuyItemInfo> items, CallBack_ForUI<object> callback, object param)
    {
        // State layout: [0] diamonds, [1] gold, [2] items, [3] callback, [4] param.
        CallCenter.Instance.SendRequest(new RequestOrderSequence(), OnRecvGetOrderSequence, new object[] { diamondValue, goldValue, items, callback, param });
    }

    void OnRecvGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        CallBack_ForUI<object> callback = (CallBack_ForUI<object>)args[3];
        ReplyOrderSequenceResult reply = msg as ReplyOrderSequenceResult;
        if (res != CallCenter.ResultType.SUCCEED || reply.nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, null, args[4]);
            return;
        }
        PurchaseWithOrder(reply.orderSequence, (int)args[0], (int)args[1], (List<BuyItemInfo>)args[2], callback, args[4]);
    }

    void PurchaseWithOrder(long orderSequence, int diamondValue, int goldValue, List<BuyItemInfo> items, CallBack_ForUI<object> callback, object param)
    {
        mShoppingOrder = orderSequence;
        RequestPurchase req = new RequestPurchase();
        req.Param = new PurchaseParam();
        // The client's own currency figures go into the purchase parameters.
        req.Param.ClientDiamond = diamondValue;
        req.Param.ClientGameMoney = goldValue;
        req.Cart = new ShopCart();
        req.Cart.CommodityList = new List<CartCommodity>();
        foreach (BuyItemInfo item in items)
        {
            CartCommodity c = new CartCommodity();
            c.ItemType = item.ItemType;
            c.Count = item.Count;
            req.Cart.CommodityList.Add(c);
        }
        // The order is set both on the request and in mShoppingOrder.
        req.ShoppingOrder = orderSequence;
        CallCenter.Instance.SendRequest(req, OnPurchased, new object[] { callback, param });
    }

    void OnPurchased(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        CallBack_ForUI<object> callback = (CallBack_ForUI<object>)args[0];
        Reply_PurchaseResult reply = msg as Reply_PurchaseResult;
        // Gold and diamonds are overwritten on success. The callback gets -1 on transport failure,
        // else the reply's code, and the reply itself.
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.GameMoney, reply.Diamond);
        if (callback != null)
            callback(res, res != CallCenter.ResultType.SUCCEED ? -1 : reply.nRet, reply, args[1]);
    }
    #endregion
}
