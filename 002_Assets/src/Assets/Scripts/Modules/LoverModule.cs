/*
 * Sends the lover and marriage requests through CallCenter. Each request has an inline delegate
 * that turns the reply into the caller's callback, with -1 as the code when no reply of the
 * expected type arrives. The caller's param goes out as the request param and comes back as p.
 * Only a few successful replies change this module: the ring shop list is cached, a proposal sets
 * LoverId and SessionId, a divorce zeroes them, and a hide request sets HideMarriage. Buying a
 * ring also updates money through PropModule. RequestStartWedding reads SessionId, so it relies on
 * an earlier successful RequestMarriage.
 */
using System.Collections.Generic;

// 情侣模块: 戒指商店, 求婚、离婚、婚礼
public class LoverModule : GameModule, ILover
{
    /// <summary>
    /// Starts empty and is replaced by the server's list on each successful shop reply, never
    /// merged with it.
    /// </summary>
    private List<RingItemData> mRingShopItems = new List<RingItemData>();

    public override void UpdateModule() { }

    /// <summary>
    /// Set to the proposed peer's account id on a successful proposal and reset to 0 by a
    /// successful divorce.
    /// </summary>
    public long LoverId { get; set; }

    /// <summary>
    /// Set to the session id from a successful proposal reply and reset to 0 by a successful
    /// divorce.
    /// </summary>
    public long SessionId { get; set; }

    /// <summary>
    /// Changes only when the server accepts a RequestSetHideMarriage.
    /// </summary>
    public bool HideMarriage { get; set; }

    public ReplyEnterWedding GetWeddingRoomInfo()
    {
        return null;
    }

    /// <summary>
    /// Returns the cached list reference. A caller holding an older reference won't see a later
    /// replacement.
    /// </summary>
    public List<RingItemData> GetRingShopItems()
    {
        return mRingShopItems;
    }

    #region 戒指商店
    public void RequestGetRingShopItems(OnGetRingShopItemsReply callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestGetRingShopInfo(), delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            ReplyGetRingShopInfo reply = msg as ReplyGetRingShopInfo;
            if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
                mRingShopItems = reply.ring_items;
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, mRingShopItems, p);
        }, param);
    }

    public void RequestBuyRingItem(int ring_id, int currency_type, int price, long session_id, OnBuyRingItemReply callback, object param)
    {
        // Sends ring_id as item_id and price as price_count.
        RequestBuyRingItem req = new RequestBuyRingItem();
        req.item_id = ring_id;
        req.currency_type = currency_type;
        req.price_count = price;
        req.session_id = session_id;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            ReplyBuyRingItem reply = msg as ReplyBuyRingItem;
            if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
                PropModule.UpdateCharMoney(reply.GameMoney, reply.Diamond);
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, p);
        }, param);
    }
    #endregion

    // 回复只带婚礼状态, 其余按没有
    public void RequestQurryWeddingInfo(long session_id, BaseUtil.time_t time, OnQurryWeddingInfoReply callback, object param)
    {
        RequestQurryWeddingInfo req = new RequestQurryWeddingInfo();
        req.wedding_session_id = session_id;
        req.time = time;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            ReplyQurryWeddingInfo reply = msg as ReplyQurryWeddingInfo;
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, reply != null ? (int)reply.state : 0, false, null, null, null, time, false, p);
        }, param);
    }

    public void RequestEnterWedding(long session_id, OnEnterWeddingReply callback, object param)
    {
        RequestEnterWedding req = new RequestEnterWedding();
        req.session_id = session_id;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            ReplyEnterWedding reply = msg as ReplyEnterWedding;
            // The reply's contents are not kept; only nRet reaches the callback.
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, p);
        }, param);
    }

    public void RequestSetPrepareWedding(long session_id, bool ready, OnSetPrepareReply callback, object param)
    {
        RequestSetPrepareWedding req = new RequestSetPrepareWedding();
        req.session_id = session_id;
        req.ready = ready;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            ReplySetPrepare reply = msg as ReplySetPrepare;
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, reply != null && reply.ready, p);
        }, param);
    }

    // 举办本次会话的婚礼, 不等回复
    public void RequestStartWedding()
    {
        RequestStartWedding req = new RequestStartWedding();
        // Uses SessionId, which is 0 before a successful proposal or after a divorce.
        req.session_id = SessionId;
        CallCenter.Instance.SendRequest(req, null, null);
    }

    public void RequestMarriage(long peer_accid, string text, OnRequestMarriageReply callback, object param)
    {
        Request_Marriage req = new Request_Marriage();
        req.peer_accid = peer_accid;
        req.text = text;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            Reply_Marriage reply = msg as Reply_Marriage;
            // Both fields change only on success. The session comes from the reply and the lover
            // id from the request.
            if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                LoverId = peer_accid;
                SessionId = reply.session_id;
            }
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, reply != null ? reply.session_id : 0, p);
        }, param);
    }

    public void RequestDivorce(OnRequestDivorceReply callback, object param)
    {
        CallCenter.Instance.SendRequest(new Request_Divorce(), delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            Reply_Divorce reply = msg as Reply_Divorce;
            if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            {
                LoverId = 0;
                SessionId = 0;
            }
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, p);
        }, param);
    }

    /// <summary>
    /// The callback gets no CallCenter result type, so a timeout shows up only as code -1.
    /// </summary>
    public void ResponseMarriage(long session_id, bool accept, ResponseMarriageCallback callback)
    {
        Request_ResponseMarriage req = new Request_ResponseMarriage();
        req.session_id = session_id;
        req.accept = accept;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            Reply_ResponseMarriage reply = msg as Reply_ResponseMarriage;
            if (callback != null)
                callback(reply != null ? reply.nRet : -1, reply != null ? reply.session_id : session_id);
        }, null);
    }

    public void CancelWedding(long nSession_id, OnCancelWeddingReply callback, object param)
    {
        RequestCancelWedding req = new RequestCancelWedding();
        req.session_id = nSession_id;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            ReplyCancelWedding reply = msg as ReplyCancelWedding;
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, p);
        }, param);
    }

    public void RequestSetHideMarriage(bool hide, OnSetHideMarriageReply callback, object param)
    {
        RequestSetHideMarriage req = new RequestSetHideMarriage();
        req.hide = hide;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            ReplySetHideMarriage reply = msg as ReplySetHideMarriage;
            if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
                HideMarriage = hide;
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, reply != null ? reply.hide_marriage_time : null, p);
        }, param);
    }

    public void SetLoveNote(string content, OnSetLoveNoteReply callback, object param)
    {
        RequestModifyLoveNote req = new RequestModifyLoveNote();
        req.love_note = content;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            ReplyModifyLoveNote reply = msg as ReplyModifyLoveNote;
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, reply != null ? reply.text : null, p);
        }, param);
    }
}
