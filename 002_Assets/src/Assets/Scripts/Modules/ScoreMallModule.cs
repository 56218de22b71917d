/*
 * Caches the score mall listing and updates it after exchanges and raffles. The listing is rebuilt
 * from a successful info reply. An exchange updates the cached score, raffle cost and exchanged
 * item. A raffle updates score, cost and currency, and passes any magic lamp rewards to a
 * registered callback. Callbacks receive the reply's code, or -1 when no reply of the expected
 * type arrived.
 */
using System.Collections.Generic;
using UnityEngine;

using BaseUtil;

public class ScoreMallModule : GameModule, IScoreMall
{
    private MyScoreMallUIResult mScoreMallInfosMsg;

    #region [function] 副本章节无尽
    //收到神灯抽奖回调
    private GetRareItemCallback_MagicLamp m_magic_lamp_callback = null;
    #endregion

    public override void UpdateModule() { }

    public MyScoreMallUIResult MyScoreMallInfosMsg
    {
        get { return mScoreMallInfosMsg; }
        set { mScoreMallInfosMsg = value; }
    }

    #region [function] 副本章节无尽
    //注册获得魔法神灯奖励的反馈消息
    public void RegistGetRareItemCallback(GetRareItemCallback_MagicLamp callback)
    {
        // Only one listener is kept: registering again replaces it, and null removes it.
        m_magic_lamp_callback = callback;
    }

    //捕获获得魔法神灯奖励消息
    private void TriggerMagicLampCallback(List<TheMagicLampInfo> info)
    {
        // Null or empty reward lists are not reported.
        if (m_magic_lamp_callback != null && info != null && info.Count > 0)
            m_magic_lamp_callback(info);
    }
    #endregion

    #region 显示积分商店UI列表，附带请求

    public void GetScoreMallInfosList(OnRecvScoreMallInfosCallback callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestGetScoreMallInfoMsg(), OnRecvScoreMallInfos, new object[] { callback, param });
    }

    private void OnRecvScoreMallInfos(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        OnRecvScoreMallInfosCallback callback = (OnRecvScoreMallInfosCallback)args[0];
        ReplyScoreMallResultMsg reply = msg as ReplyScoreMallResultMsg;
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MyScoreMallUIResult result = new MyScoreMallUIResult();
            result.selfScore = reply.score;
            result.raffleCost = reply.raffleCost;
            result.mScoreMallItems = new List<ScoreMallItemUIInf>();
            if (reply.ScoreMallItemList != null)
            {
                foreach (ScoreExchangeCommodity c in reply.ScoreMallItemList)
                    result.mScoreMallItems.Add(new ScoreMallItemUIInf(c));
            }
            // Replaced only on success. The callback gets the cached result even on failure, which
            // may be an older listing or null.
            mScoreMallInfosMsg = result;
        }
        if (callback != null)
            callback(res, reply != null ? reply.Ret : -1, mScoreMallInfosMsg, args[1]);
    }
    #endregion

    #region 兑换服务器请求
    /// <summary>
    /// 兑换某个积分道具
    /// </summary>
    /// <param name="itemIndex"></param>
    /// <param name="callback"></param>
    /// <param name="param"></param>
    public void ExchangeScoreMallItem(int itemIndex, OnRecvExchangeScoreCallback callback, object param)
    {
        RequestExchangeShopItemMsg req = new RequestExchangeShopItemMsg();
        req.exchangeIndex = itemIndex;
        CallCenter.Instance.SendRequest(req, OnRecvExchangeResult, callback);
    }

    private void OnRecvExchangeResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        OnRecvExchangeScoreCallback callback = (OnRecvExchangeScoreCallback)param;
        ReplyExchangeShopItemResultMsg reply = msg as ReplyExchangeShopItemResultMsg;
        // Cached data changes only when a listing was loaded first; the exchanged item is matched
        // by index.
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && mScoreMallInfosMsg != null)
        {
            // 更新缓存的积分和兑换过的物品
            mScoreMallInfosMsg.selfScore = reply.score;
            mScoreMallInfosMsg.raffleCost = reply.raffleCost;
            ScoreMallItemUIInf item = mScoreMallInfosMsg.mScoreMallItems.Find(i => i.index == reply.exchangeIndex);
            if (item != null)
                item.status = (ExchangeItemStatus)1;
        }
        if (callback != null)
            callback(res, reply != null ? reply.Ret : -1, reply);
    }
    #endregion


    #region 积分抽奖接口

    public void ScoreRaffle(OnRecvRaffleReplyCallback callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestScoreRaffleMsg(), OnRecvScoreRaffleInfos, callback);
    }

    private void OnRecvScoreRaffleInfos(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        OnRecvRaffleReplyCallback callback = (OnRecvRaffleReplyCallback)param;
        ReplyScoreRaffleResultMsg reply = msg as ReplyScoreRaffleResultMsg;
        if (res == CallCenter.ResultType.SUCCEED && reply.Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (mScoreMallInfosMsg != null)
            {
                mScoreMallInfosMsg.selfScore = reply.score;
                mScoreMallInfosMsg.raffleCost = reply.raffleCost;
            }
            // Currency and magic lamp rewards are handled on success even when no listing is
            // cached.
            PropModule.UpdateCharMoney(reply.gameMoney, reply.diamonds);
            TriggerMagicLampCallback(reply.magic_lamp_info_list);
        }
        if (callback != null)
            callback(res, reply != null ? reply.Ret : -1, reply);
    }
    #endregion
}

/// <summary>
/// Declares no members.
/// </summary>
public class ItemMsgData
{
}
