using UnityEngine;

	public class MainStateManager
	{
		public enum State
		{
		}
	}

	internal class MainStateManagerImpl
	{
		public enum OpType
		{
			None,
		}

		public delegate void ReadyToSwitchDelegate(OpType type, UISwitchCmd cmd);
		public delegate void DoChangeStateDelegate();
		public delegate void SwitchOpFinishDelegate();
	}
