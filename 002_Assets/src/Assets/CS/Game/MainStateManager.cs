using UnityEngine;

	public class MainStateManager
	{
		public enum State
		{
		}

		// 当前界面状态
		public class StateInfo
		{
			public string uiname;
			public GAMESTATE GameStateType;
		}

		private static MainStateManager sInstance;
		private string mExistActionSeqConfig;

		public StateInfo CurState = new StateInfo();

		public static MainStateManager Instance
		{
			get
			{
				if (sInstance == null)
					sInstance = new MainStateManager();
				return sInstance;
			}
		}

		public void LoadExistActionSeqConfig(string config)
		{
			mExistActionSeqConfig = config;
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
	}
