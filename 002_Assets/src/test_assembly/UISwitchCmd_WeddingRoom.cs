internal class UISwitchCmd_WeddingRoom : UISwitchCmd
{
	public UISwitchCmd_WeddingRoom(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
	{
	}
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
