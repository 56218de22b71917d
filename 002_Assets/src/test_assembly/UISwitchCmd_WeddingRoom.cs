internal class UISwitchCmd_WeddingRoom : UISwitchCmd
{
	public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
	{
	}
	private void OnEnterWeddingReply(CallCenter.ResultType res, int error, object param)
	{
	}
	public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
	{
	}
}
