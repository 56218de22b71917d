/// <summary>
/// Readies the WeddingRoom switch by calling ILover.RequestEnterWedding with IWedding's SessionID
/// and a null param. Its reply carries a ResultType, so both a non-SUCCEED result and a nonzero
/// error go to ReportError; only SUCCEED with error 0 triggers the switch.
/// </summary>
internal class UISwitchCmd_WeddingRoom : UISwitchCmd
{
	public UISwitchCmd_WeddingRoom(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
	{
	}
	public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
	{
		mReadyToSwitchCallback = callback;
		CallCenter.Instance.GetModule<ILover>().RequestEnterWedding(CallCenter.Instance.GetModule<IWedding>().SessionID, OnEnterWeddingReply, null);
	}
	private void OnEnterWeddingReply(CallCenter.ResultType res, int error, object param)
	{
		if (res != CallCenter.ResultType.SUCCEED || error != 0)
		{
			ReportError(res, error);
			return;
		}
		TriggerReadyToSwitchCallback();
	}
	public override void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err)
	{
		UIHelper.AlertSwitchError(customErrorInfo, result, err);
	}
}
