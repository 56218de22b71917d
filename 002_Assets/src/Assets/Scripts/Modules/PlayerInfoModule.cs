/*
 * Thin wrappers for role requests: role info, role creation, top bar info, diamond refresh, friend
 * invites and a one-way anti-cheat data upload. Every request that expects a reply carries the
 * callback and the caller's param in a two-element array. Handlers report the reply's code, or
 * FailedCode when no reply of the expected type arrived. The top bar and diamond replies also
 * write currency totals into the character data before the callback runs.
 */
using UnityEngine;
using BaseUtil;

using timerx = System.Timers;

public class PlayerInfoModule : GameModule, IPlayerInfo
{
    // 请求超时或失败时交给回调的结果码
    private const int FailedCode = (int)MOBILE_SERVER_RESULT.MOBILE_FAILED;

    public override void UpdateModule() { }

    // 请求玩家个人信息
    public void SendGetRoleInfo(GetRoleInfoSended callback, object param)
    {
        CallCenter.Instance.SendRequest(new GetRoleInfoMsg(), OnGetRoleInfoSended, new object[] { callback, param });
    }
    
    private void OnGetRoleInfoSended(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        GetRoleInfoSended callback = (GetRoleInfoSended)args[0];
        CEventMobileRoleGetInfoResult reply = msg as CEventMobileRoleGetInfoResult;
        // The role info result is passed on uncached; it is null when the reply is missing.
        if (callback != null)
            callback(reply != null ? reply.nRet : FailedCode, reply != null ? reply.result : null, args[1]);
    }
 

    public void SendCreatRole(Gender gender, CreatRoleSended callback, object param)
    {
        CreateRoleMsg req = new CreateRoleMsg();
        // The gender is sent as its enum's integer value.
        req.sex = (int)gender;
        CallCenter.Instance.SendRequest(req, OnCreatRoleTestSended, new object[] { callback, param });
    }

    private void OnCreatRoleTestSended(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        CreatRoleSended callback = (CreatRoleSended)args[0];
        CEventCreateRoleResult reply = msg as CEventCreateRoleResult;
        if (callback != null)
            callback(reply != null ? reply.nRet : FailedCode, reply != null ? reply.result : null, args[1]);
    }


    public void SendGetTopBarInfo(GetTopbarInfoSended callback, object param)
    {
        CallCenter.Instance.SendRequest(new GetTopbarInfoMsg(), OnGetTopbarInfoSended, new object[] { callback, param });
    }

    private void OnGetTopbarInfoSended(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        GetTopbarInfoSended callback = (GetTopbarInfoSended)args[0];
        CEventGetTopbarInfoResult reply = msg as CEventGetTopbarInfoResult;
        // Currency is updated only when the reply succeeded and carries a result; both gold and
        // diamonds are overwritten.
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && reply.result != null)
            PropModule.UpdateCharMoney(reply.result.m_money, reply.result.m_diamond);
        if (callback != null)
            callback(reply != null ? reply.nRet : FailedCode, reply != null ? reply.result : null, args[1]);
    }

    public void SendAntiDataToServer(byte[] anti_data)
    {
        // 只发不收: TssAntiDataToClient 由服务器主动推送
        TssAntiDataToServer req = new TssAntiDataToServer();
        req.anti_data = anti_data;
        // Null handler and state: no reply is handled.
        CallCenter.Instance.SendRequest(req, null, null);
    }

    public void RefreshDiamondAmount(RefreshDiamondAmountSended callbak, object param)
    {
        CallCenter.Instance.SendRequest(new RequestRefreshDiamond(), OnRefreshDiamondSended, new object[] { callbak, param });
    }

    private void OnRefreshDiamondSended(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        RefreshDiamondAmountSended callback = (RefreshDiamondAmountSended)args[0];
        ReplyRefreshDiamondResult reply = msg as ReplyRefreshDiamondResult;
        // Only the diamond total changes; gold is kept by passing -1. On a missing reply the
        // callback gets FailedCode and 0 diamonds.
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(-1, reply.diamond);
        if (callback != null)
            callback(reply != null ? reply.nRet : FailedCode, reply != null ? reply.diamond : 0, args[1]);
    }

    #region 拉好友一起玩
    public void SendInviteFriendPlayGame(SendInviteFriendPlayGameSended callback, object param)
    {
        CallCenter.Instance.SendRequest(new RequestInviteFriendPlayGame(), OnSendInviteFrdPlayGame, new object[] { callback, param });
    }

    private void OnSendInviteFrdPlayGame(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        SendInviteFriendPlayGameSended callback = (SendInviteFriendPlayGameSended)args[0];
        ReplyInviteFriendPlayGame reply = msg as ReplyInviteFriendPlayGame;
        // The result code comes from InviteRet rather than nRet, and the whole reply is passed on.
        if (callback != null)
            callback(reply != null ? reply.InviteRet : FailedCode, reply, args[1]);
    }
    #endregion
}
