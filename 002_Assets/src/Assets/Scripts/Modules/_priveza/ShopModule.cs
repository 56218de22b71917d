using BaseUtil;
using ClientServiceCommon;
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class CacheTimer
{
    private bool mNeedQuerry;           //是否需要查询
    private long mLastQuerryTm;             //上次查询时间
    public CacheTimer()
    {
        mNeedQuerry = false;
        mLastQuerryTm = 0;
    }

    public bool NeedQuerry
    {
        set { mNeedQuerry = value; }
    }

    public void UpdateLastQuerryTm()
    {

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

    #region 获取商城列表
    public void GetShopItem(DressTagType type, int pageIndex, CallBack_ForUI<List<ShopItem>> callback, object param)
    {

    }

    private void SendGetShopItemRequest(DressTagType type, int pageIndex, CallBack_ForUI<List<ShopItem>> callback, object param)
    {
  
    }

    private void OnShopItemGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public List<ShopItem> GetLocalShopItemList()
    {
        return mShopAllItemList;
    }
    #endregion

    #region 购物接口
    /// <summary>
    /// 种类最好不要超过50种，没种不超过100个
    /// </summary>
    public void DoPurchase(int diamondValue, int goldValue, List<BuyItemInfo> items, CallBack_ForUI<object> callback, object param)
    {

    }

    void OnRecvGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    void PurchaseWithOrder(long orderSequence, int diamondValue, int goldValue, List<BuyItemInfo> items, CallBack_ForUI<object> callback, object param)
    {

    }

    void OnPurchased(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion
}
