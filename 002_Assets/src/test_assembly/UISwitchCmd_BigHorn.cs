/*
 * Readies the switch to the BigHorn screen. SendRequest saves the ready callback and asks IBigHorn
 * for the horn count; OnGetHornNum then requests the lock-screen trumpet list, and only after that
 * succeeds does TriggerReadyToSwitchCallback run.
 */
using System.Collections.Generic;

internal class UISwitchCmd_BigHorn : UISwitchCmd
{
	public UISwitchCmd_BigHorn(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
	{
	}
	// 先取喇叭个数, 再取喇叭列表
	public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
	{
		mReadyToSwitchCallback = callback;
		CallCenter.Instance.GetModule<IBigHorn>().GetHornNum(OnGetHornNum);
	}
	private void OnGetHornNum(int nRet, int horn_num)
	{
		// A failure at either step reports ResultType.SUCCEED together with the server's nRet and
		// ends the chain, so the switch never happens.
		if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
		{
			ReportError(CallCenter.ResultType.SUCCEED, nRet);
			return;
		}
		CallCenter.Instance.GetModule<IBigHorn>().GetLockScreenTrumpetList(OnGetLockScreenTrumpetList);
	}
	private void OnGetLockScreenTrumpetList(int nRet, List<ServerPushTrumpetBroadcast> trumpet_list)
	{
		if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
		{
			ReportError(CallCenter.ResultType.SUCCEED, nRet);
			return;
		}
		TriggerReadyToSwitchCallback();
	}
	public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
	{
		UIHelper.AlertSwitchError(customErrorInfo, result, err);
	}
}
