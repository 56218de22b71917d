using System.Collections.Generic;

internal class UISwitchCmd_BigHorn : UISwitchCmd
{
	public UISwitchCmd_BigHorn(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
	{
	}
	public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
	{
	}
	private void OnGetHornNum(int nRet, int horn_num)
	{
	}
	private void OnGetLockScreenTrumpetList(int nRet, List<ServerPushTrumpetBroadcast> trumpet_list)
	{
	}
	public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
	{
	}
}
