/*
 * Gives each partial UI switch command class a constructor that takes an operation type and a
 * state-change callback and hands both unchanged to its base constructor; every body is empty.
 * Other declarations of these partial classes fix the base type and the other members.
 * MainStateManagerImpl.OpType declares only None, so None is the only named type a caller can
 * pass.
 */
using UnityEngine;

	partial class UISwitchCmd_Empty
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.Empty.
		/// </summary>
		public UISwitchCmd_Empty(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_Prepare
	{
		/// <summary>
		/// MainStateManager.State has PrepareUI, not a member named Prepare.
		/// </summary>
		public UISwitchCmd_Prepare(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_Astrology
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.Astrology.
		/// </summary>
		public UISwitchCmd_Astrology(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_AstrologyFragment
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.AstrologyFragment.
		/// </summary>
		public UISwitchCmd_AstrologyFragment(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_DressUI
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.DressUI.
		/// </summary>
		public UISwitchCmd_DressUI(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_Lobby
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.Lobby.
		/// </summary>
		public UISwitchCmd_Lobby(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_WorldMatch
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.WorldMatch.
		/// </summary>
		public UISwitchCmd_WorldMatch(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_WorldMatchResult
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.WorldMatchResult.
		/// </summary>
		public UISwitchCmd_WorldMatchResult(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_ScoreMall
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.ScoreMall.
		/// </summary>
		public UISwitchCmd_ScoreMall(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_WeekChallAdv
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.WeekChallAdv.
		/// </summary>
		public UISwitchCmd_WeekChallAdv(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_WeeklyChallengeLevelList
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.WeeklyChallengeLevelList.
		/// </summary>
		public UISwitchCmd_WeeklyChallengeLevelList(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_WorldMatchList
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.WorldMatchList.
		/// </summary>
		public UISwitchCmd_WorldMatchList(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_GiftBag
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.GiftBag.
		/// </summary>
		public UISwitchCmd_GiftBag(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_WeeklyChangeMusic
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.WeeklyChangeMusic.
		/// </summary>
		public UISwitchCmd_WeeklyChangeMusic(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_PlayerSettings
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.PlayerSettings.
		/// </summary>
		public UISwitchCmd_PlayerSettings(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_RareCloth
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.RareCloth.
		/// </summary>
		public UISwitchCmd_RareCloth(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_RareClothDesc
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.RareClothDesc.
		/// </summary>
		public UISwitchCmd_RareClothDesc(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_ClothBreakThrough
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.ClothBreakThrough.
		/// </summary>
		public UISwitchCmd_ClothBreakThrough(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_ClothLevelUp
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.ClothLevelUp.
		/// </summary>
		public UISwitchCmd_ClothLevelUp(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_FreeMode
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.FreeMode.
		/// </summary>
		public UISwitchCmd_FreeMode(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_RankPanel
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.RankPanel.
		/// </summary>
		public UISwitchCmd_RankPanel(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_MessageMainWindow
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.MessageMainWindow.
		/// </summary>
		public UISwitchCmd_MessageMainWindow(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_NewUserCard
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.NewUserCard.
		/// </summary>
		public UISwitchCmd_NewUserCard(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_Social
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.Social.
		/// </summary>
		public UISwitchCmd_Social(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_RankMainWindow
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.RankMainWindow.
		/// </summary>
		public UISwitchCmd_RankMainWindow(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_ChallengeResultInfoWindow
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.ChallengeResultInfoWindow.
		/// </summary>
		public UISwitchCmd_ChallengeResultInfoWindow(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}

	partial class UISwitchCmd_LoverCard
	{
		/// <summary>
		/// Pairs by name with MainStateManager.State.LoverCard.
		/// </summary>
		public UISwitchCmd_LoverCard(MainStateManagerImpl.OpType type, MainStateManagerImpl.DoChangeStateDelegate callback) : base(type, callback)
		{
		}
	}
