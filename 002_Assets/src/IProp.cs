/*
 * Defines the prop purchase contract. Prop info and sell lists load through callbacks, BuyProp
 * buys one prop by id, and BuyRandomProp buys a random gift pack. Four RequestBuy... methods buy
 * gold, stamina, world match score and big horn items with the same parameters. ForceExpired and
 * GetPlayerBoughtPropsInfo take no callback.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 购买某一道具回调
/// </summary>
public delegate void BuyPropCallback(CallCenter.ResultType resultType, int errorCode, int propId, int currentAmount, ItemResult boughtItem);

/// <summary>
/// 购买随机道具【礼物包】回调
/// </summary>
public delegate void BuyRandomPropCallback(CallCenter.ResultType resultType, int errorCode, ItemResult boughtItem);

/// <summary>
/// 可购买道具信息回调
/// </summary>
public delegate void GetPropsInfoCallback(CallCenter.ResultType result, int errorCode, List<PropInfo> propsInfo);

/// <summary>
/// This is the only delegate here with an object param, matching GetSellPropList.
/// </summary>
public delegate void GetSellPropListCallBack(CallCenter.ResultType result, int errorCode, List<SellPropInfo> sellProps, object param);


public interface IProp
{
    /// <summary>
    /// 获取道具信息
    /// </summary>
    void GetPropsInfo(GetPropsInfoCallback callback, object param);

    /// <summary>
    /// 获取道具信息
    /// </summary>
    List<PropInfo> GetPlayerBoughtPropsInfo();

    /// <summary>
    /// 购买某一道具
    /// </summary>
    void BuyProp(int propId, BuyPropCallback callback, object param);

    /// <summary>
    /// 购买随机道具【礼物包】
    /// </summary>
    void BuyRandomProp(BuyRandomPropCallback callback, object param);
    
    /// <summary>
    /// 马上过期
    /// </summary>
    void ForceExpired();


    /// <summary>
    /// 新的购买物品列表请求方求
    /// </summary>
    /// <param name="callBack"></param>
    /// <param name="param"></param>
    void GetSellPropList(GetSellPropListCallBack callBack, object param);

    /// <summary>
    /// 购买体力和金币的商品
    /// </summary>
    void RequestBuyGoldProp(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param);
    /// <summary>
    /// Has the same signature as RequestBuyGoldProp: currency type, price, prop type and count,
    /// answered through RequestBuyPropCallBack.
    /// </summary>
    void RequestBuyStaminaProp(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param);
    void RequestBuyWorldMatchScore(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param);
    void RequestBuyBigHorn(int currencyType, int price, int buyPropType, int buyNum, RequestBuyPropCallBack callback, object param);
}

/// <summary>
/// Both BuyPropCallback and BuyRandomPropCallback carry this type as boughtItem.
/// </summary>
public class ItemResult
{
}
