/*
 * Base for commands that load a target's data before a state switch. A subclass's SendRequest
 * stores the ready callback and calls TriggerReadyToSwitchCallback once its data is in. That
 * passes the op type and SwitchOpFinishHandler to the ready callback, which calls the handler to
 * run the do-change-state delegate given to the constructor. ReportError shows the subclass's
 * error display, then reports to SwitchStateHelper's pending callback.
 */
using UnityEngine;

    abstract class UISwitchCmd
    {
        protected MainStateManagerImpl.ReadyToSwitchDelegate mReadyToSwitchCallback = null;
        protected MainStateManagerImpl.DoChangeStateDelegate mDoChangeStateCallback = null;
        protected MainStateManagerImpl.OpType mOpType = MainStateManagerImpl.OpType.None;
        protected MainStateManager.State mState;

		protected void SwitchOpFinishHandler()
		{
			if (mDoChangeStateCallback != null)
			{
				mDoChangeStateCallback();
			}
			else
			{
				Debug.LogError("Do change state not registered.");
			}
		}

		protected void TriggerReadyToSwitchCallback()
		{
			if (mReadyToSwitchCallback != null)
			{
				mReadyToSwitchCallback(mOpType, SwitchOpFinishHandler);
			}
			else
			{
				Debug.LogError("No Ready to switch callback avaliable.");
			}
		}

		// 预请求失败: 提示错误, 并把结果交给这次切换的回调
		protected void ReportError(CallCenter.ResultType result, int err)
		{
			ShowErrorInfo(null, result, err);
			SwitchStateHelper.ReportNetResult(result, err);
		}

		public UISwitchCmd(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback)
		{
			mOpType = type;
			mDoChangeStateCallback = callback;
		}

		public MainStateManagerImpl.OpType OpType
		{
			set
			{
				mOpType = value;
			}
		}

		public abstract void SendRequest(MainStateManagerImpl.ReadyToSwitchDelegate callback);
		public abstract void ShowErrorInfo(string customErrorInfo, CallCenter.ResultType result, int err);
	}
