/*
 * Defines the promotion contract for Bpt items. It covers list and all-promote-info requests,
 * level up, star up, accelerated star up and acceleration status queries, each through a callback.
 * The LastRequestItem... getters are read-only and are written through the matching
 * SetLastRequestItem... methods. GetPromoteStarUIInfo and GetPromoteLevelUIInfo return RareBptData
 * lists for an id.
 */
using System.Collections.Generic;
using System.Collections;



public delegate void GetAllPromoteInfoCallback(OperationResultData_ForUI resultData, int id, object param);

//升级

//升星

//加速升星

//查询加速完成状态

public interface IRareBpt
{
    /// <summary>
    /// This is an untyped ArrayList, unlike ItemDescList's List&lt;RareBptData&gt;, so its elements
    /// need casting.
    /// </summary>
    ArrayList RareBptList { get; }

    bool IsRareBpt { get; }

    List<RareBptData> ItemDescList { get; }

    int LastRequestItemId { get; }

    int LastRequestItemLevel { get; }

    int LastRequestItemStarLevel { get; }

    bool BreakThroFinished { get; set; }

    ReplyAllPromoteInfo LastAllPromoteInfo { get; }

    RareBptData MakeRareBptData(Item item, ItemTemplate template);

    void RequestRareBptList(OnGetRareBptListCallBack cb);

    void RequestAllPromoteInfo(int id, GetAllPromoteInfoCallback callback, object param);

    //升级
    void RequestPromoteBptLevel(int id, int level, OnPromoteBptLevelCallback callback, object param);

    //升星
    void RequestPromoteStarLevel(int id, OnPromoteStarLevelCallback callback, object param);

    //加速升星
    void RequestAccelPromoteStarLevel(int id, OnAccelPromoteStarLevelCallback callback, object param);

    //查询加速完成状态
    void RequestQuerryPromoteStarLevel(int id, OnQuerryPromoteStarLevelCallback callback, object param);

    void SetLastRequestItemId(int id);

    void SetLastRequestItemLevel(int lv);

    void SetLastRequestItemStarLevel(int lv);

    List<RareBptData> GetPromoteStarUIInfo(int id);

    List<RareBptData> GetPromoteLevelUIInfo(int id);

    int GetCurrentRareBptId();

    int GetCurStarLevel();

    void RequestPromoteNormalClothBptLevel(int id, int level, OnPromoteNormalClothBptLevelCallback callback, object param);
}
