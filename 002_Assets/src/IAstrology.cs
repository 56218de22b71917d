using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// 界面中结果卡片的回调
/// </summary>
public delegate void AstrologyDrawCallBack_UI(OperationResultData_ForUI resultData);

/// <summary>
/// 锁屏中结果卡片的回调
/// </summary>
public delegate void AstrologyDrawCallBack_Bot(OperationResultData_ForUI resultData);

/// <summary>
/// 获取各类型的观星基本信息
/// </summary>
public delegate void GetAstrologyTypeStateListCallBack_UI(OperationResultData_ForUI resultData, List<AstrologyTypeState> stateList);

/// <summary>
/// 界面中请求获取相应类型的观星奖池物品信息的回调
/// </summary>
public delegate void GetAstrologyItemListCallBack_UI(OperationResultData_ForUI resultData, List<AstrologyRareItemInfo> cardItem);


/// <summary>
/// 请求获得某张碎片列表的回调
/// </summary>
public delegate void GetAstrologyFragmentList_UI(OperationResultData_ForUI resultData);

/// <summary>
/// 碎片兑换的回调
/// </summary>
public delegate void AstrologyConvertCallBack_UI(OperationResultData_ForUI resultData);


/// <summary>
/// Request methods answer through callbacks, while the properties expose the most recent results.
/// </summary>
public interface IAstrology
{
    /// <summary>
    /// 获得当前占星状态，其中TotalCount字段为总抽取次数（财神除外），
    /// AstroDegree为当前次数所对应的积累度点数（财神除外）
    /// </summary>
    AstrologyTypeState curAstrologyTypeState { get; }

	/// <summary>
	/// 注册回调 对于得到金币稀有物品 这边转 游戏主界面的神灯锁屏 来进行跑马灯广播功能
	/// </summary>
    void RegistGetRareItemCallback(GetRareItemCallback_MagicLamp callback);

    /// <summary>
    /// 标识神灯回调函数是否被注册过
    /// </summary>
    bool IsGetRareItemCallbackRegistered();

    /// <summary>
    /// 获取各观星类型状态信息
    /// </summary>
    void GetAstrologyTypeStateList(GetAstrologyTypeStateListCallBack_UI callback);


    /// <summary>
    /// 获取各抽奖类型信息
    /// </summary>
    void GetAstrologyTypeList(GetAstrologyTypeStateListCallBack_UI callback);


    /// <summary>
    /// 获取所要抽取的卡牌类型的物品列表
    /// </summary>
    Reply_GetFriendShipRewardList GetAstrologyItemListByType(AstrologyDrawType drawType);

    /// <summary>
    /// Returns its result directly instead of through a callback. Its reply type is the newer one,
    /// alongside curNewDrawResult.
    /// </summary>
    ReplyGetAstroloyTypeListResult GetNewAstrologyItemListByType(AstrologyDrawType drawType);


    /// <summary>
    /// 请求抽牌
    /// </summary>
    void DoDraw(AstrologyDrawType drawType, int count ,AstrologyDrawCallBack_UI callback, AstrologyDrawCallBack_Bot cb_bot = null);

    /// <summary>
    /// 请求获取当前碎片列表信息
    /// </summary>
    void RequesetAstrologyFragmentListHandler(GetAstrologyFragmentList_UI cb);

    /// <summary>
    /// 获取当前碎片列表数据
    /// </summary>
    ReplyGetAstroloyFragmentList astrolgyFragmentList { get; }


    /// <summary>
    /// 请求碎片兑换
    /// </summary>
    void RequestConvertFragmentHandler(int index, AstrologyConvertCallBack_UI cb);


    /// <summary>
    /// 当前抽取得到的结果
    /// </summary>
    Reply_DrawFriendShipBonusResult curDrawResult { get; }

    /// <summary>
    /// This is kept apart from curDrawResult because it has a different reply type. The two DoDraw
    /// overloads therefore do not share one result slot.
    /// </summary>
    ReplyDrawNewAstroloyTypeListResult curNewDrawResult { get; }

    /// <summary>
    /// 请求抽牌
    /// </summary>
    void DoDraw(DrawAstrologySendType drawType, AstrologyDrawCallBack_UI callback);

}

public enum AstrologyDrawType
{
}

public enum DrawAstrologySendType
{
}

public class AstrologyRareItemInfo
{
}
