internal class UISwitchCmd_Wedding : UISwitchCmd
{
	public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
	{
	}
	private void OnStartWeddingFromServer(int nRet, MobileMarriageRecord record)
	{
	}
	public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
	{
	}
}
