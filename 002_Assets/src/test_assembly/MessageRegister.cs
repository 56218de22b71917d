/*
 * Builds a two-way map between message classes and numeric ids once, then answers lookups in both
 * directions. RegisterEvents scans this assembly for concrete RequestMessage and ReplyMessage
 * types. It resolves each type's MessageDef from sm_otherNames or else by name, and fills sm_ids
 * and sm_types; GetId and GetMessageType only read those maps. RegisterEvents must run first:
 * before it, GetId throws for every type and GetMessageType returns null for every id.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

// 消息号注册: 类名 = MessageDef 成员名去掉下划线(不分大小写), 其余按下表; 回复号 = 请求号 + 1
public class MessageRegister
{
	/// <summary>
	/// Set by the first RegisterEvents call; later calls return at once and leave the maps
	/// unchanged.
	/// </summary>
	private static bool sm_registered;
	/// <summary>
	/// Type to id, read by GetId. A type appears here only if the scan found it and resolved it to
	/// a MessageDef.
	/// </summary>
	private static readonly Dictionary<Type, int> sm_ids = new Dictionary<Type, int>();
	/// <summary>
	/// Id to type, read by GetMessageType. If two types resolve to the same id, the type scanned
	/// later replaces the earlier one here, while each type keeps its own entry in sm_ids.
	/// </summary>
	private static readonly Dictionary<int, Type> sm_types = new Dictionary<int, Type>();

	/// <summary>
	/// The name rule alone cannot reach these types. For example, CEventMobileLoginResult
	/// normalizes to ceventmobileloginresult, but its member Reply_MobileLoginResult normalizes to
	/// replymobileloginresult. This table is tried before the name match, so an entry here wins.
	/// The last four entries cast MSDKMessageDef values to MessageDef; the cast keeps the number,
	/// so (int)def later yields the MSDKMessageDef value even when no MessageDef member has it. A
	/// listed type that is abstract or derives from neither base class is still skipped.
	/// </summary>
	private static readonly Dictionary<Type, MessageDef> sm_otherNames = new Dictionary<Type, MessageDef>
	{
		{ typeof(CEventAcceptChaFrdPreCheckResult), MessageDef.Reply_AcceptChaFrdPreCheckResult },
		{ typeof(CEventAcceptChaFrdResult), MessageDef.Reply_AcceptChaFrdResult },
		{ typeof(CEventCreateRoleResult), MessageDef.Reply_CreateRoleResult },
		{ typeof(CEventGetTopbarInfoResult), MessageDef.Reply_GetTopbarInfoResult },
		{ typeof(CEventMobileLoginResult), MessageDef.Reply_MobileLoginResult },
		{ typeof(CEventMobilePlayerRankResult), MessageDef.Reply_PlayerRankResult },
		{ typeof(CEventMobileRankInfoResult), MessageDef.Reply_RankInfoResult },
		{ typeof(CEventMobileReloginResult), MessageDef.Reply_MobileReloginResult },
		{ typeof(CEventMobileRoleGetInfoResult), MessageDef.Reply_MobileRoleGetInfoResult },
		{ typeof(CreateRoleMsg), MessageDef.Request_CreateRole },
		{ typeof(EventMobileLogin), MessageDef.Request_MobileLogin },
		{ typeof(EventMobileRelogin), MessageDef.Request_MobileRelogin },
		{ typeof(GetRoleInfoMsg), MessageDef.Request_GetRoleInfo },
		{ typeof(GetTopbarInfoMsg), MessageDef.Request_GetTopbarInfo },
		{ typeof(ReplayChallengeGameResultReply), MessageDef.Reply_ChallengeGameResultReply },
		{ typeof(ReplayEnterLobbyInfoResult), MessageDef.Replay_EnterLobbyInfosResult },
		{ typeof(ReplayRespondChallengeResultReply), MessageDef.Reply_RespondChallengeResultReply },
		{ typeof(ReplyAcceptChallenge), MessageDef.Reply_AcceptChallengeResult },
		{ typeof(ReplyActivityNoticesMsg), MessageDef.Reply_ActivityNoticesResult },
		{ typeof(ReplyAddInvitePartnerResult), MessageDef.Replay_AddInvitePartnerResult },
		{ typeof(ReplyAdvStageRankResult), MessageDef.Reply_AdvStageRank },
		{ typeof(ReplyAllMailsMsg), MessageDef.Reply_AllMailsResult },
		{ typeof(ReplyChangeSignResult), MessageDef.Reply_ChangeSign },
		{ typeof(ReplyDelInvitePartnerResult), MessageDef.Replay_DelInvitePartnerResult },
		{ typeof(ReplyDrawNewAstroloyTypeListResult), MessageDef.Reply_DrawNewAstroloyTypeList },
		{ typeof(ReplyExchangeShopItemResultMsg), MessageDef.Reply_ExchangeShopItemResult },
		{ typeof(ReplyFetchDataMsg), MessageDef.Reply_FetchData },
		{ typeof(ReplyGetActivityInfosMsg), MessageDef.Reply_GetActivityInfosResult },
		{ typeof(ReplyGetActivityRewardsMsg), MessageDef.Reply_GetActivityRewardsResult },
		{ typeof(ReplyGetAstroloyTypeListResult), MessageDef.Reply_GetAstroloyTypeList },
		{ typeof(ReplyGetChaMsgListResult), MessageDef.Reply_ChaMsgListResult },
		{ typeof(ReplyGetDailyActInfosMsg), MessageDef.Reply_GetDailyActInfosResult },
		{ typeof(ReplyGetDailyActRewardMsg), MessageDef.Reply_GetDailyActRewardResult },
		{ typeof(ReplyGetDailyActivityInfosResultMsg), MessageDef.Reply_GetDailyActivityInfosResult },
		{ typeof(ReplyGetDailyActivityRewardResultMsg), MessageDef.Reply_GetDailyActivityRewardResult },
		{ typeof(ReplyGetPacksInfo), MessageDef.Replay_GetPacksInfoResult },
		{ typeof(ReplyGetReliveData), MessageDef.Replay_GetReliveDataResult },
		{ typeof(ReplyGetUserCardChallListMsg), MessageDef.Reply_GetUserCardChallList },
		{ typeof(ReplyInviteFriendPlayGame), MessageDef.Reply_InviteFriendPlayGameResult },
		{ typeof(ReplyLoadFriendPointNewMsg), MessageDef.Reply_LoadFriendPointNewResult },
		{ typeof(ReplyMagicLampListResult), MessageDef.Reply_MagicLampList },
		{ typeof(ReplyMailRewardMsg), MessageDef.Reply_MailRewardResult },
		{ typeof(ReplyMyChallengeMsgList), MessageDef.Reply_GetMyChallengeMsgListResult },
		{ typeof(ReplyPlayerRelive), MessageDef.Replay_PlayerReliveResult },
		{ typeof(ReplyQueryInvitePartner), MessageDef.Replay_QueryInvitePartnerResult },
		{ typeof(ReplyReadChallengeMsg), MessageDef.Reply_ReadChallengeMsgResult },
		{ typeof(ReplyRefreshDiamondResult), MessageDef.Reply_MobileRefreshDiamondResult },
		{ typeof(ReplyScoreMallResultMsg), MessageDef.Reply_ScoreMallResult },
		{ typeof(ReplyScoreRaffleResultMsg), MessageDef.Reply_ScoreRaffleResult },
		{ typeof(ReplySendHeartResult), MessageDef.Reply_MobileSendHeartResult },
		{ typeof(ReplySendMiniMsgResult), MessageDef.Reply_SendMiniMsg },
		{ typeof(ReplyVersusListResultMsg), MessageDef.Repley_VersusListResult },
		{ typeof(ReplyVersusResultResultMsg), MessageDef.Reply_VersusResultResult },
		{ typeof(ReplyWorldMatchRoundListResultMsg), MessageDef.Repley_WorldMatchRoundListResult },
		{ typeof(ReplyWorldMatchTypeResultMsg), MessageDef.Repley_WorldMatchTypeResult },
		{ typeof(Reply_GetFriendShipRewardList), MessageDef.Reply_GetFriendShipRewardListResult },
		{ typeof(RequestAcceptChaFrdMsg), MessageDef.Request_AcceptChaFrd },
		{ typeof(RequestAcceptChaFrdPreCheckMsg), MessageDef.Request_AcceptChaFrdPreCheck },
		{ typeof(RequestExchangeShopItemMsg), MessageDef.Request_ExchangeShopItem },
		{ typeof(RequestFetchDataMsg), MessageDef.Request_FetchData },
		{ typeof(RequestGetActivityInfosMsg), MessageDef.Request_GetActivityInfos },
		{ typeof(RequestGetActivityNoticesMsg), MessageDef.Request_GetActivityNotices },
		{ typeof(RequestGetActivityRewardsMsg), MessageDef.Request_GetActivityRewards },
		{ typeof(RequestGetAdvStageRank), MessageDef.Request_AdvStageRank },
		{ typeof(RequestGetAllMailsMsg), MessageDef.Request_GetAllMails },
		{ typeof(RequestGetDailyActInfosMsg), MessageDef.Request_GetDailyActInfos },
		{ typeof(RequestGetDailyActRewardMsg), MessageDef.Request_GetDailyActReward },
		{ typeof(RequestGetDailyActivityInfosMsg), MessageDef.Request_GetDailyActivityInfos },
		{ typeof(RequestGetDailyActivityRewardMsg), MessageDef.Request_GetDailyActivityReward },
		{ typeof(RequestGetMailRewardMsg), MessageDef.Request_GetMailReward },
		{ typeof(RequestGetScoreMallInfoMsg), MessageDef.Request_GetScoreMallInfo },
		{ typeof(RequestGetUserCardChallListMsg), MessageDef.Request_GetUserCardChallList },
		{ typeof(RequestGetVersusListMsg), MessageDef.Request_GetVersusListInfo },
		{ typeof(RequestGetVersusResultMsg), MessageDef.Request_GetVersusResultInfo },
		{ typeof(RequestGetWorldMatchTypeInfoMsg), MessageDef.Request_GetWorldMatchTypeInfo },
		{ typeof(RequestInitAvatarInfo), MessageDef.Request_InitAvatar },
		{ typeof(RequestLoadFriendPointNewMsg), MessageDef.Request_LoadFriendPointNew },
		{ typeof(RequestMyChallengeMsgList), MessageDef.Request_GetMyChallengeMsgList },
		{ typeof(RequestRefreshDiamond), MessageDef.Request_MobileRefreshDiamond },
		{ typeof(RequestScoreRaffleMsg), MessageDef.Request_ScoreRaffle },
		{ typeof(RequestSendHeart), MessageDef.Request_MobileSendHeart },
		{ typeof(RequestSetAcceptHeartFlag), MessageDef.Request_MobileSetAcceptHeartFlag },
		{ typeof(RequsetGetWorldMatchRoundListInfoMsg), MessageDef.Request_GetWorldMatchRoundListInfo },
		{ typeof(TssAntiDataToClient), MessageDef.Reply_TssAntiDataToClient },
		{ typeof(TssAntiDataToServer), MessageDef.Request_TssAntiDataToServer },
		{ typeof(CEventChaFrdPreCheckResult), MessageDef.Reply_ChaFriendPreCheckResult },
		{ typeof(CEventChaFrdResult), MessageDef.Reply_ChaFriendResult },
		{ typeof(CEventChaFrdSelectedSongPreCheckResult), MessageDef.Reply_ChaFriendSelectedSongPreCheck },
		{ typeof(ReplaySetAcceptChallengeReply), MessageDef.Reply_SetAcceptChallengeFlagResult },
		{ typeof(ReplyAvatarInitInfo), MessageDef.Reply_InitAvatarInfoResult },
		{ typeof(ReplyCardInfoResult), MessageDef.Reply_GetContactCardInfo },
		{ typeof(ReplyClearMiniMsg), MessageDef.Reply_ClearMiniMsgList },
		{ typeof(ReplyGetBagItemPriceInfoResult), MessageDef.Reply_GetCommodityResult },
		{ typeof(ReplyGetBulletin), MessageDef.RequestGetBulletinReply },
		{ typeof(ReplyGetPlayerChatResult), MessageDef.Reply_ReadMiniMsg },
		{ typeof(ReplyGetSellBigHornScoreList), MessageDef.Reply_OnGetSellBigHornScoreList },
		{ typeof(ReplyGetSellWorldMatchScoreList), MessageDef.Reply_OnGetSellWorldMatchScoreList },
		{ typeof(ReplyMainAdventureStageInfoResult), MessageDef.Reply_MainAdventureInfoResult },
		{ typeof(ReplyModifyLoveNote), MessageDef.CEventMobileSetLoveTestimonyResult },
		{ typeof(ReplySetAcceptHeartResult), MessageDef.Reply_MobileSetAcceptHeartFlagResult },
		{ typeof(ReplySetPrepare), MessageDef.Reply_SetPrepareWedding },
		{ typeof(RequestChaFrdMsg), MessageDef.Request_ChaFriend },
		{ typeof(RequestChaFrdPreCheckMsg), MessageDef.Request_ChaFriendPreCheck },
		{ typeof(RequestChaFrdSelectedSongPreCheckMsg), MessageDef.Request_ChaFriendSelectedSongPreCheck },
		{ typeof(RequestClearMiniMsg), MessageDef.Request_ClearMiniMsgList },
		{ typeof(RequestGetBagItemList), MessageDef.Reques_GetBagData },
		{ typeof(RequestGetBagItemPriceInfo), MessageDef.Reques_GetCommodity },
		{ typeof(RequestGetMainAdventureStageInfo), MessageDef.Request_GetMainAdventureInfo },
		{ typeof(RequestGetPlayerChat), MessageDef.Request_ReadMiniMsg },
		{ typeof(RequestMD5VerificationMsg), MessageDef.Request_MD5Check },
		{ typeof(ReplyMD5VerificationMsg), MessageDef.Reply_MD5Check },
		{ typeof(RequestMiniMsgList), MessageDef.Request_NearbyMiniMsgList },
		{ typeof(RequestModifyLoveNote), MessageDef.CEventMobileSetLoveTestimony },
		{ typeof(RequestSendMiniMessage), MessageDef.Request_SendMiniMsg },
		{ typeof(RequestSendUsedItems), MessageDef.Request_SendUsedItem },
		{ typeof(RequestSetAcceptChallenge), MessageDef.Request_SetAcceptChallengeFlag },
		{ typeof(RequestUnreadMsgNum), MessageDef.Request_GetUnreadMiniMsgNum },
		{ typeof(TencentGameEndDataMsg), MessageDef.TencentEndDataSend },
		{ typeof(TencentGameStartDataMsg), MessageDef.TencentStartDataSend },
		// 经服务器的 MSDK 请求, 号在 MSDKMessageDef
		{ typeof(RequestShareToOneFriend), (MessageDef)MSDKMessageDef.RequestShareToOneFriend },
		{ typeof(ReplyShareToOneFriend), (MessageDef)MSDKMessageDef.RequestShareToOneFriendReply },
		{ typeof(RequestUploadFile), (MessageDef)MSDKMessageDef.RequestUploadFile },
		{ typeof(ReplyUploadFile), (MessageDef)MSDKMessageDef.RequestUploadFileReply },
	};

	/// <summary>
	/// Only types defined in MessageRegister's own assembly are seen; a message class in another
	/// assembly never gets an id, and GetId throws for it.
	/// </summary>
	public static void RegisterEvents()
	{
		if (sm_registered)
			return;
		sm_registered = true;

		// Maps each normalized MessageDef name to its member, using the same treatment applied to
		// type names below so the two sides compare equally; for example, Request_GetAllMails
		// becomes requestgetallmails.
		Dictionary<string, MessageDef> byName = new Dictionary<string, MessageDef>();
		// ToString on a value shared by several members returns only one of their names, so the
		// other names are never keyed. Two names that normalize alike, such as A_B and AB, share
		// one key, and the later one overwrites the earlier.
		foreach (MessageDef def in Enum.GetValues(typeof(MessageDef)))
			byName[def.ToString().Replace("_", "").ToLowerInvariant()] = def;

		foreach (Type type in typeof(MessageRegister).Assembly.GetTypes())
		{
			// Abstract types, which include interfaces, are skipped, so a base message class gets
			// no id. A type must be assignable to RequestMessage or ReplyMessage.
			if (type.IsAbstract || !(typeof(RequestMessage).IsAssignableFrom(type) || typeof(ReplyMessage).IsAssignableFrom(type)))
				continue;
			MessageDef def;
			// The name match is tried only when the table has no entry. For example,
			// ReplyChangeSignResult is found through the table, while a class named
			// Reply_ChangeSign would match by name because both sides become replychangesign. A
			// type that matches neither is skipped silently, and this shows up later as GetId
			// throwing for it.
			if (!sm_otherNames.TryGetValue(type, out def) && !byName.TryGetValue(type.Name.Replace("_", "").ToLowerInvariant(), out def))
				continue;
			// Uses indexer assignment rather than Add, so a repeated id or type overwrites the old
			// entry instead of throwing.
			sm_ids[type] = (int)def;
			sm_types[(int)def] = type;
		}
	}

	/// <summary>
	/// Looks up the exact runtime type. A subclass of a registered type does not inherit its
	/// parent's id; it has an entry only if the scan resolved it on its own.
	/// </summary>
	public static int GetId(Type type)
	{
		int id;
		// Throws ArgumentException naming the type when the scan did not resolve it or
		// RegisterEvents has not run yet.
		if (!sm_ids.TryGetValue(type, out id))
			throw new ArgumentException("message not registered: " + type.Name);
		return id;
	}

	/// <summary>
	/// Reverse lookup from id to class. An unknown id, or any lookup before RegisterEvents, returns
	/// null instead of throwing, so a null result means the id is not registered.
	/// </summary>
	public static Type GetMessageType(int id)
	{
		Type type;
		sm_types.TryGetValue(id, out type);
		return type;
	}
}
