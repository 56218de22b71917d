/*
 * Tracks the current UI state and a stack of saved states on one lazily created instance. To go
 * back later, callers run PushState before switching, then read OldStates and call PopState.
 * SwitchState always builds a new StateData instead of editing the current one, so entries already
 * on the stack keep their state and param.
 */
using System.Collections.Generic;
using UnityEngine;

	// 客户端界面状态: 当前状态, 以及切换时压栈保存的旧状态
	public class MainStateManager
	{
		public enum State
		{
			None,
			Empty,
			Lobby,
			WorldMap,
			BuyInGamePropUI,
			BeginChallenge,
			ItemShopUI,
			PassedAdventureListUI,
			BuyProp,
			PrepareUI,
			UserInfo,
			ChatContent,
			FreeMode,
			Astrology,
			AstrologyFragment,
			DressUI,
			WorldMatch,
			WorldMatchResult,
			ScoreMall,
			WeekChallAdv,
			WeeklyChallengeLevelList,
			WorldMatchList,
			GiftBag,
			WeeklyChangeMusic,
			PlayerSettings,
			RareCloth,
			RareClothDesc,
			ClothBreakThrough,
			ClothLevelUp,
			RankPanel,
			MessageMainWindow,
			NewUserCard,
			Social,
			RankMainWindow,
			ChallengeResultInfoWindow,
			LoverCard,
			BigHorn,
			Wedding,
			WeddingRoom,
		}

		public class StateData
		{
			public State state;
			public object param;
			public string uiname;
			public GAMESTATE GameStateType;
		}

		private static MainStateManager sInstance;
		public static MainStateManager Instance
		{
			get
			{
				if (sInstance == null)
					sInstance = new MainStateManager();
				return sInstance;
			}
		}

		private StateData mCurState = new StateData();
		private readonly Stack<StateData> mOldStates = new Stack<StateData>();

		public StateData CurState
		{
			get { return mCurState; }
		}

		// 压栈保存的旧状态, 最近的在最前
		public StateData[] OldStates
		{
			// A copy in pop order with the latest push at index 0; changing the array leaves the
			// stack as it is.
			get { return mOldStates.ToArray(); }
		}

		public bool CanSwitchState(State state)
		{
			// Only a precheck: SwitchState does not call it.
			return state != State.None && state != mCurState.state;
		}

		public void SwitchState(State state)
		{
			SwitchState(state, null);
		}

		public void SwitchState(State state, object param)
		{
			// uiname and GameStateType start at their defaults in the new state.
			mCurState = new StateData { state = state, param = param };
		}

		public void PushState()
		{
			mOldStates.Push(mCurState);
		}

		public void PopState()
		{
			// Stack.Pop throws InvalidOperationException when nothing was pushed.
			mOldStates.Pop();
		}

		public void LoadExistActionSeqConfig(string config)
		{
		}
	}

	internal class MainStateManagerImpl
	{
		public enum OpType
		{
			None,
		}

		public delegate void SwitchOpFinishDelegate();
		public delegate void ReadyToSwitchDelegate(OpType type, SwitchOpFinishDelegate finish);
		public delegate void DoChangeStateDelegate();
	}
