// 每个界面状态的切换命令: 命令先发出该状态需要的请求, 就绪后才切换
internal class UISwitchCmdFactory
{
	/// <summary>
	/// Builds a new switch command for the target state and passes the op type and change-state
	/// callback through unchanged. Each call returns a fresh object that is never null, so no
	/// command is shared between two switches.
	/// </summary>
	public static UISwitchCmd CreateCmd(MainStateManager.State state, MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback)
	{
		// 29 states have their own command class; for example, State.BigHorn gives
		// UISwitchCmd_BigHorn, which fetches the horn count and then the trumpet list before it
		// switches. A new State member needs its own case here.
		switch (state)
		{
			case MainStateManager.State.PrepareUI: return new UISwitchCmd_Prepare(type, callback);
			case MainStateManager.State.Astrology: return new UISwitchCmd_Astrology(type, callback);
			case MainStateManager.State.AstrologyFragment: return new UISwitchCmd_AstrologyFragment(type, callback);
			case MainStateManager.State.DressUI: return new UISwitchCmd_DressUI(type, callback);
			case MainStateManager.State.Lobby: return new UISwitchCmd_Lobby(type, callback);
			case MainStateManager.State.WorldMatch: return new UISwitchCmd_WorldMatch(type, callback);
			case MainStateManager.State.WorldMatchResult: return new UISwitchCmd_WorldMatchResult(type, callback);
			case MainStateManager.State.ScoreMall: return new UISwitchCmd_ScoreMall(type, callback);
			case MainStateManager.State.WeekChallAdv: return new UISwitchCmd_WeekChallAdv(type, callback);
			case MainStateManager.State.WeeklyChallengeLevelList: return new UISwitchCmd_WeeklyChallengeLevelList(type, callback);
			case MainStateManager.State.WorldMatchList: return new UISwitchCmd_WorldMatchList(type, callback);
			case MainStateManager.State.GiftBag: return new UISwitchCmd_GiftBag(type, callback);
			case MainStateManager.State.WeeklyChangeMusic: return new UISwitchCmd_WeeklyChangeMusic(type, callback);
			case MainStateManager.State.PlayerSettings: return new UISwitchCmd_PlayerSettings(type, callback);
			case MainStateManager.State.RareCloth: return new UISwitchCmd_RareCloth(type, callback);
			case MainStateManager.State.RareClothDesc: return new UISwitchCmd_RareClothDesc(type, callback);
			case MainStateManager.State.ClothBreakThrough: return new UISwitchCmd_ClothBreakThrough(type, callback);
			case MainStateManager.State.ClothLevelUp: return new UISwitchCmd_ClothLevelUp(type, callback);
			case MainStateManager.State.FreeMode: return new UISwitchCmd_FreeMode(type, callback);
			case MainStateManager.State.RankPanel: return new UISwitchCmd_RankPanel(type, callback);
			case MainStateManager.State.MessageMainWindow: return new UISwitchCmd_MessageMainWindow(type, callback);
			case MainStateManager.State.NewUserCard: return new UISwitchCmd_NewUserCard(type, callback);
			case MainStateManager.State.Social: return new UISwitchCmd_Social(type, callback);
			case MainStateManager.State.RankMainWindow: return new UISwitchCmd_RankMainWindow(type, callback);
			case MainStateManager.State.ChallengeResultInfoWindow: return new UISwitchCmd_ChallengeResultInfoWindow(type, callback);
			case MainStateManager.State.LoverCard: return new UISwitchCmd_LoverCard(type, callback);
			case MainStateManager.State.BigHorn: return new UISwitchCmd_BigHorn(type, callback);
			case MainStateManager.State.Wedding: return new UISwitchCmd_Wedding(type, callback);
			case MainStateManager.State.WeddingRoom: return new UISwitchCmd_WeddingRoom(type, callback);
			// Any state not listed above, including one added later without a case, gets
			// UISwitchCmd_Empty with the same arguments.
			default: return new UISwitchCmd_Empty(type, callback);
		}
	}
}
