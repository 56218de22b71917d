/// <summary>
/// Readies the switch to the Wedding screen. SendRequest keeps the ready callback and calls
/// IWedding.StartWedding with that module's own SessionID. The switch fires only when nRet equals
/// MOBILE_SUCCESS; otherwise it reports SUCCEED with nRet. Errors are shown through
/// UIHelper.AlertSwitchError.
/// </summary>
internal class UISwitchCmd_Wedding : UISwitchCmd
{
	public UISwitchCmd_Wedding(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
	{
	}
	public override void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback)
	{
		mReadyToSwitchCallback = callback;
		IWedding wedding = CallCenter.Instance.GetModule<IWedding>();
		wedding.StartWedding(wedding.SessionID, OnStartWeddingFromServer);
	}
	private void OnStartWeddingFromServer(int nRet, MobileMarriageRecord record)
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
