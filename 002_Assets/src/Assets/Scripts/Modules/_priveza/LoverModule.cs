using System.Collections.Generic;

// 情侣模块: 戒指商店; 婚礼、求婚等请求还没有界面调用
public class LoverModule : GameModule, ILover
{
    private List<RingItemData> mRingShopItems = new List<RingItemData>();

    public override void UpdateModule() { }

    public long LoverId { get; set; }

    public long SessionId { get; set; }

    public bool HideMarriage { get; set; }

    public ReplyEnterWedding GetWeddingRoomInfo()
    {
        return null;
    }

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
            if (reply != null && reply.nRet == 0)
                mRingShopItems = reply.ring_items ?? new List<RingItemData>();
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, mRingShopItems, p);
        }, param);
    }

    public void RequestBuyRingItem(int ring_id, int currency_type, int price, long session_id, OnBuyRingItemReply callback, object param)
    {
        RequestBuyRingItem req = new RequestBuyRingItem();
        req.item_id = ring_id;
        req.currency_type = currency_type;
        req.price_count = price;
        req.session_id = session_id;
        CallCenter.Instance.SendRequest(req, delegate(CallCenter.ResultType res, ReplyMessage msg, object p)
        {
            ReplyBuyRingItem reply = msg as ReplyBuyRingItem;
            if (reply != null && reply.nRet == 0)
            {
                DataManager.Instance.CharInfo.game_money = reply.GameMoney;
                DataManager.Instance.CharInfo.diamond = reply.Diamond;
            }
            if (callback != null)
                callback(res, reply != null ? reply.nRet : -1, p);
        }, param);
    }
    #endregion

    public void RequestQurryWeddingInfo(long session_id, BaseUtil.time_t time, OnQurryWeddingInfoReply callback, object param) { }
    public void RequestEnterWedding(long session_id, OnEnterWeddingReply callback, object param) { }
    public void RequestSetPrepareWedding(long session_id, bool ready, OnSetPrepareReply callback, object param) { }
    public void RequestStartWedding() { }
    public void RequestMarriage(long peer_accid, string text, OnRequestMarriageReply callback, object param) { }
    public void RequestDivorce(OnRequestDivorceReply callback, object param) { }
    public void ResponseMarriage(long session_id, bool accept, ResponseMarriageCallback callback) { }
    public void CancelWedding(long nSession_id, OnCancelWeddingReply callback, object param) { }
    public void RequestSetHideMarriage(bool hide, OnSetHideMarriageReply callback, object param) { }
    public void SetLoveNote(string content, OnSetLoveNoteReply callback, object param) { }
}
