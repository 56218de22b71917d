/*
 * Defines the bag contract. GetBagItem pages the items of one DressTagType to a callback that also
 * gets the page and total page count. GetBagItemPriceInfo reports on one chosen item, and
 * DoChangeAvt equips a list of items and answers with an AvatarInfo.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 获取商品信息
/// </summary>
public delegate void GetBagItemListCallback(List<BagItem> items, int page, int totalpage);

/// <summary>
/// 购买物品
/// </summary>
public delegate void GetBagItemInfoCallBack(OperationResultData_ForUI resultData);

public interface IBag
{
    /// <summary>
    /// 获取背包物品
    /// </summary>
    void GetBagItem(DressTagType type, int pageIndex, GetBagItemListCallback callback, object param);

    /// <summary>
    /// 获取背包物品的购买数量信息
    /// </summary>
    void GetBagItemPriceInfo(BagItem item, GetBagItemInfoCallBack callback, object param);

    /// <summary>
    /// 换衣服
    /// </summary>
    void DoChangeAvt(List<ItemEquipParam> items, CallBack_ForUI<AvatarInfo> callback, object param);
}

/// <summary>
/// Also filters IShop.GetShopItem.
/// </summary>
public enum DressTagType
{
}

public class BagItem
{
}
