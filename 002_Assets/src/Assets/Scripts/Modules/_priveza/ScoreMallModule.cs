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
       
    }

    //捕获获得魔法神灯奖励消息
    private void TriggerMagicLampCallback(List<TheMagicLampInfo> info)
    {

    }
    #endregion

    #region 显示积分商店UI列表，附带请求

    public void GetScoreMallInfosList(OnRecvScoreMallInfosCallback callback, object param)
    {

    }

    private void OnRecvScoreMallInfos(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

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

    }

    private void OnRecvExchangeResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion


    #region 积分抽奖接口

    public void ScoreRaffle(OnRecvRaffleReplyCallback callback, object param)
    {

    }

    private void OnRecvScoreRaffleInfos(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion
}

public class ItemMsgData
{
}
