/*
 * Defines the score mall contract: loading mall info, exchanging an item by index and running a
 * raffle, all through callbacks. It also registers a magic lamp callback, as IAstrology does.
 */
using UnityEngine;


public interface IScoreMall
{
        //积分商城相关信息
        MyScoreMallUIResult MyScoreMallInfosMsg { get; set; }

        //注册金币相关抽奖的回调函数
        void RegistGetRareItemCallback(GetRareItemCallback_MagicLamp callback);

        //获取积分商城信息
        void GetScoreMallInfosList(OnRecvScoreMallInfosCallback callback, object param);

        //兑换物品
        void ExchangeScoreMallItem(int itemIndex, OnRecvExchangeScoreCallback callback, object param);

        //开始抽奖
        void ScoreRaffle(OnRecvRaffleReplyCallback callback, object param);
}
