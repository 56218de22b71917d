internal class UISwitchCmd_Wedding : UISwitchCmd
{
	public UISwitchCmd_Wedding(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
	{
	}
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
