/*
 * Defines the marriage and wedding contract. It covers marriage and divorce requests, marriage
 * responses, and wedding queries, entry, readiness and cancellation, most of these keyed by
 * session id. It also covers ring shop listing and purchase, plus the hide-marriage and love note
 * settings. LoverId, SessionId and HideMarriage are settable state, while GetWeddingRoomInfo and
 * GetRingShopItems return data synchronously.
 */
using System.Collections.Generic;













public interface ILover
{
    //查询前一次婚礼信息
    ReplyEnterWedding GetWeddingRoomInfo();

    List<RingItemData> GetRingShopItems();

    long LoverId { get; set; }

    long SessionId { get; set; }

    void RequestQurryWeddingInfo(long session_id, BaseUtil.time_t time, OnQurryWeddingInfoReply callback, object param);
    void RequestEnterWedding(long session_id, OnEnterWeddingReply callback, object param);
    void RequestSetPrepareWedding(long session_id, bool ready, OnSetPrepareReply callback, object param);
    /// <summary>
    /// Unlike the other wedding requests, this one takes no session id and no callback.
    /// </summary>
    void RequestStartWedding();

    void RequestBuyRingItem(int ring_id, int currency_type, int price, long session_id, OnBuyRingItemReply callback, object param);

    /// <summary>
    /// 請求婚姻，根據TA的AccountID
    /// </summary>
    void RequestMarriage(long peer_accid, string text, OnRequestMarriageReply callback, object param);

    /// <summary>
    /// 請求離婚
    /// </summary>
    void RequestDivorce(OnRequestDivorceReply callback, object param);

    void RequestGetRingShopItems(OnGetRingShopItemsReply callback, object param);

    /// <summary>
    /// This is the only request here that has a callback but no object param.
    /// </summary>
    void ResponseMarriage(long session_id, bool accept, ResponseMarriageCallback callback);

    /// <summary>
    /// 取消婚礼
    /// </summary>
    /// <param name="callback"></param>
    void CancelWedding(long nSession_id, OnCancelWeddingReply callback, object param);

    /// <summary>
    /// 请求设置隐藏婚姻关系
    /// </summary>
    void RequestSetHideMarriage(bool hide, OnSetHideMarriageReply callback, object param);

    /// <summary>
    /// 设置情话
    /// </summary>
    void SetLoveNote(string content, OnSetLoveNoteReply callback, object param);

    bool HideMarriage { get; set; }
}
