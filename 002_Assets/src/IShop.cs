/*
 * Defines the shop contract. GetShopItem pages the items of one DressTagType, and DoPurchase buys
 * a BuyItemInfo list with diamond and gold values. GetLocalShopItemList returns items without a
 * request, and ShopItem pairs a Commodity with its ItemTemplate.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 商城是否有物品升级
/// </summary>
public delegate void ModelShopLoadedCallBack(bool isItemInfoExist, object param);

/// <summary>
/// 购买物品
/// </summary>
public delegate void DoPurchaseCallback(OperationResultData_ForUI resultData);

public interface IShop 
{

    /// <summary>
    /// 获取商城物品
    /// </summary>
    void GetShopItem(DressTagType type, int pageIndex, CallBack_ForUI<List<ShopItem>> callback, object param);

    /// <summary>
    /// 购买物品
    /// </summary>
    void DoPurchase(int diamondValue, int goldValue, List<BuyItemInfo> items, CallBack_ForUI<object> callback, object param);

    /// <summary>
    /// 获取本地的商城信息
    /// </summary>
    List<ShopItem> GetLocalShopItemList();
}

public class ShopItem
{
    public Commodity commodity;
    public ItemTemplate template;

    /// <summary>
    /// Stores both references exactly as given, with no null check.
    /// </summary>
    public ShopItem(Commodity commodity, ItemTemplate template)
    {
        this.commodity = commodity;
        this.template = template;
    }
}

public class BuyItemInfo
{
    public int ItemType;
    public int Count;
}
