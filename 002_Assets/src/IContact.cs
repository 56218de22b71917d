/*
 * Defines contact actions: sending hearts, toggling heart acceptance, reading a player's card and
 * chat, changing one's sign and sending short messages. Each action answers through a callback and
 * takes an object param. Card, sign and chat replies share the OperationResultData_ForUI shape,
 * while HeartSended carries heart-specific fields such as nextTime and the point and lottery
 * counts.
 */
using UnityEngine;

public delegate void HeartSended(long friendId, BaseUtil.time_t nextTime, int nRet, int friendShipPoint, int lotteryTimes, bool canShare, object param);

public delegate void GetCardInfoCallBack(OperationResultData_ForUI opResult);

public delegate void ChangeSignCallBack(OperationResultData_ForUI opResult);

public delegate void GetChatContentCallBack(OperationResultData_ForUI opResult);


public interface IContact
{
    void SendHeart(long friendId, HeartSended callback, object param);

    void SetAcceptHeartFlag(bool accept, AcceptHeartSeted callback, object param);

    void GetPlayerCardInfo(long friendId, GetCardInfoCallBack callback, object param);

    void RequestChangePlayerSign(string sign, ChangeSignCallBack callback, object param);

    void GetPlayerChatContent(long friendId, GetChatContentCallBack callback, object param);

    void RequestSendMiniMsg(long playerId, string msg, SendMessageCallBack callback, object param);
}

/// <summary>
/// Answers SetAcceptHeartFlag with a typed ReplySetAcceptHeartResult and the object param.
/// </summary>
public delegate void AcceptHeartSeted(CallCenter.ResultType result, ReplySetAcceptHeartResult reply, object param);
