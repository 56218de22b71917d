/*
 * Defines the challenge message contract. The message list is fetched, and messages are marked
 * read by id, through callbacks. Game results and response results are sent to the server, and the
 * read-only ChallengeGameResultReply and RespondChallengeResultReply properties expose the reply
 * types of those two sends.
 */
using UnityEngine;
using System.Collections.Generic;



public interface IChallenge
{   
    // 盲点挑战的挑战消息
    MyChallengeMsgResult MyChallengeMsg { get; set; }

    // 发送盲点挑战结果
    ReplayChallengeGameResultReply ChallengeGameResultReply { get; }

    // 应答盲点挑战结果
    ReplayRespondChallengeResultReply RespondChallengeResultReply { get; }

    MyChallengeMsgUIInf RivalMsgData { get; set; }

    List<long> ReadedMsgIds { get; set; }

    bool ChallengeInfoShow { get; set; }

    bool IsPlatformFrd { get; }

    //获取盲点挑战列表
    void GetMyChallengeMessageList(OnRecvMyChallengeMessageListCallback callback, object param);
	
    //已读盲点挑战消息
    void ReadChallengeMessage(long challengeMsgId, OnRecvChallengeMessageReadedCallback callback, object param);

    //发送盲点挑战结果
    void SendChallengeGameResult(ChallengeGameResultReply callback, ChallengeGameResultDataToServer data);

    //应答盲点挑战结果
    void SendRespondChallengeResult(RespondChallengeResultReply callback, RespondChallengeResultDataToServer data);
    
}

/// <summary>
/// This delegate shares its name with the IChallenge property ChallengeGameResultReply, but that
/// property is a ReplayChallengeGameResultReply. The delegate gets a CallCenter.ResultType plus a
/// reply of that same type.
/// </summary>
public delegate void ChallengeGameResultReply(CallCenter.ResultType result, ReplayChallengeGameResultReply reply);
