/*
 * Declares the client's shared vocabulary: numeric message IDs for requests, replies and server
 * pushes, plus enums for rewards, popups, platforms, note grading, rankings and social lists. It
 * also declares the delegate types that hand asynchronous results back to callers, and two small
 * data classes. The enums are plain int-backed types, so their values can be cast to and from
 * integers and compared by range. Many delegate signatures take a reply status, an error code, the
 * reply payload and a trailing object slot, so one shape is repeated across modules. The file
 * imports only UnityEngine, so generic collections are written with their full
 * System.Collections.Generic names.
 */
using UnityEngine;

/// <summary>
/// The object parameter is untyped, so a handler must cast it back to whatever type the caller
/// supplied alongside the load. The bool tells success apart from failure independently of the
/// texture argument.
/// </summary>
public delegate void OnImageLoaded(bool suc, Texture2D tex, object param);
/// <summary>
/// Unlike OnImageLoaded, this passes the base Texture type, so a handler that needs Texture2D
/// members has to check or cast the value itself.
/// </summary>
public delegate void OnHeadImageLoaded(bool suc, Texture tex, object param);
public delegate void OnChooseMusicFinish();
public delegate void OnClickShowOffBtnCallback();

/// <summary>
/// Members 1 to 5 share their numbers with the first five members of RewardType, so an integer cast
/// between the two enums keeps those meanings. The default value 0 has no named member here.
/// </summary>
public enum REWARD_TYPE
{
    RT_HP = 1,          // 体力
    RT_MONEY = 2,       // 金币
    RT_Diamond = 3,     // 钻石
    RT_Item = 4,        // 物品
	RT_Prop = 5,		// 道具
}

/// <summary>
/// Only 1 to 8, 13 and 16 are named, so a cast from 9 to 12, 14 or 15 yields an unnamed value for
/// which Enum.IsDefined returns false. A zero-initialised field of this type is likewise unnamed.
/// </summary>
public enum RewardType
{
    RT_HP = 1,          // 体力
    RT_GameMoney = 2,   // 游戏金币
    RT_Diamond = 3,     // 钻石
    RT_ITem = 4,         // 物品
    RT_Prop = 5,		// 道具
    RT_FSPoint = 6,		// 友情点
    RT_Pack = 7,		// 礼包
    RT_Cham = 8,		// 魅力值
    /// <summary>
    /// RT_Score is declared before RT_GiftPointRecv even though 16 is larger than 13.
    /// Enum.GetValues sorts by value, so it returns RT_Cham (8), RT_GiftPointRecv (13), RT_Score
    /// (16) in that order, not in declaration order.
    /// </summary>
    RT_Score = 16,		//积分
    RT_GiftPointRecv = 13,		// 收到的礼物币
};

/// <summary>
/// Members have no initializers and number from 0 in declaration order: PPMB_Ok is 0 and
/// PPMB_NoticeOkCancel is 6. Inserting a member in the middle renumbers every member after it,
/// which matters if these values are ever stored or sent as integers.
/// </summary>
public enum PopupMsgBoxType
{
    PPMB_Ok,
    PPMB_OkCancel,
    PPMB_OkCancelClose,
    PPMB_OkClose,
    PPMB_2OkCancel,
    PPMB_NoticeOk,
    PPMB_NoticeOkCancel,
}

/// <summary>
/// CHECK is 0, so a freshly declared or zeroed field of this type reads as CHECK before any
/// assignment.
/// </summary>
public enum PopupStatus
{
    CHECK,
    OPEN,
    CLOSED,
}
/// <summary>
/// Both platform enums name their zero member PLATFORM_NONE. They are separate types, so each use
/// must be qualified with its enum name, and a default-initialised value of either reads as
/// PLATFORM_NONE.
/// </summary>
public enum PLATFORM_ANIOS
{
    PLATFORM_NONE = 0,
    PLATFORM_ANDROID = 1,
    PLATFORM_IOS = 2,
}
/// <summary>
/// The 1 and 2 values overlap numerically with PLATFORM_ANIOS, so mixing the two through an int
/// cast compiles without complaint and silently changes meaning.
/// </summary>
public enum PLATFORM_QQWX
{
    PLATFORM_NONE = 0,
    PLATFORM_WX = 1,
    PLATFORM_QQ = 2,
}
#region Message Defination
/// <summary>
/// Values are assigned explicitly and do not follow declaration order. For example,
/// Request_GetRoleInfo (200) is declared after Request_RefreshToken (1201) and before
/// Request_CreateRole (150). In most request and reply pairs listed here, the reply value is the
/// request value plus one.
/// </summary>
public enum MessageDef
{
    RequestGetBulletin = 20,
    /// <summary>
    /// No initializer, so this takes the previous member's value plus one: 20 + 1 = 21.
    /// </summary>
    RequestGetBulletinReply,	
    //登录模块
    Request_MobileLogin = 101,
    Reply_MobileLoginResult = 102,
    Request_MobileRelogin = 103,
    Reply_MobileReloginResult = 104,
    Request_MobileLogout = 110,
    Reply_MobileLogoutResult = 111,
    Request_MobileRoleLogin = 120,
    Reply_MobileRoleLoginResult = 121,
    Request_MobileRefreshDiamond = 122,
    Reply_MobileRefreshDiamondResult = 123,
    Request_InitAvatar = 152,
    Reply_InitAvatarInfoResult = 153,
    Request_RefreshToken = 1201,
    Reply_RefreshTokenResult = 1202,



    //角色数据
    Request_GetRoleInfo = 200,
    Reply_MobileRoleGetInfoResult = 201,
    /// <summary>
    /// Declared among the role-data IDs, yet numerically below the login block's Request_InitAvatar
    /// (152), which shows that grouping in the source is by topic, not by number.
    /// </summary>
    Request_CreateRole = 150,
    Reply_CreateRoleResult = 151,
    Request_GetTopbarInfo = 154,
    Reply_GetTopbarInfoResult = 155,
    Request_OrderSequence = 160,
    Reply_OrderSequenceResult = 161,


    //签到模块
    Request_MagicLampList = 162,
    Reply_MagicLampList = 163,
    Request_GetDailyActivityInfos = 164,
    Reply_GetDailyActivityInfosResult = 165,
    Request_GetDailyActivityReward = 166,
    Reply_GetDailyActivityRewardResult = 167,

    //获取系统公告
	Request_GetSystemNoticeRequest = 168,
	Reply_GetSystemNoticeReply = 169,
	
	/// 活动信息
	Request_GetActivityInfos = 214,
	Reply_GetActivityInfosResult = 215,
	/// 获取活动奖励
	Request_GetActivityRewards = 216,
	Reply_GetActivityRewardsResult = 217,

	/// 获取补贴数据
	Request_GetDailyActInfos = 224,
	Reply_GetDailyActInfosResult = 225,
	/// 领取补贴
	Request_GetDailyActReward = 226,
	Reply_GetDailyActRewardResult = 227,

	//心跳
	Request_MobileSendHeart						= 208,
	Reply_MobileSendHeartResult					= 209,

    Request_MobileSetAcceptHeartFlag = 500,
	Reply_MobileSetAcceptHeartFlagResult = 501, 

    // 名片相关消息定义
    Request_GetContactCardInfo = 502,
    Reply_GetContactCardInfo = 503,
    Request_ChangeSign = 514,
    Reply_ChangeSign = 515,

    //排行榜
    Request_GetPlayerRank                   = 300,
    Reply_PlayerRankResult                  = 301,
    Request_GetRankInfo                     = 302,
    Reply_RankInfoResult                    = 303,
    Request_GetMusicRank                    = 304,
    Reply_MusicRankResult                   = 305,
    Request_QueryNeedShowLastWeekRank       = 306,
    Reply_QueryNeedShowLastWeekRankResult   = 307,
    Request_AdvStageRank                    = 308,
    Reply_AdvStageRank                      = 309,
    Request_GetNewRankInfo                  = 310,
    Reply_GetNewRankInfo                    = 311,
    Request_GetSpecifiedPlayerAvatar        = 312,
    Reply_GetSpecifiedPlayerAvatar          = 313,
    Request_GetSpecifiedLoverAvatar         = 314,
    Reply_GetSpecifiedLoverAvatar           = 315,


    //邮件模块
    Request_GetAllMails				= 320,
    Reply_AllMailsResult			= 321,
    Request_GetActivityNotices		= 322,
    Reply_ActivityNoticesResult		= 323,
    Request_GetMailReward			= 324,
    Reply_MailRewardResult			= 325,
	Request_LoadFriendPointNew		= 326,
	Reply_LoadFriendPointNewResult	= 327,


    //新消息数量
    Request_GetNewMsgCount          = 328,
    Reply_GetNewMsgCount            = 329,

    //游戏模块
    Request_GetAdvInfo      = 202,
    Reply_AdvInfoResult     = 203,
    Request_StartAdventure  = 204,
    Reply_StartAdventureResult = 205,
    Request_GetMainAdventureInfo = 402,
	Reply_MainAdventureInfoResult = 403,
    Request_SendGameResult = 206,
    Reply_GameResultReply = 207,
    Request_SkipStage = 210,
    Reply_SkipStageResult = 211,
    Request_ResetAdv = 212,
    Reply_ResetAdvResult = 213,
    Request_StartAdventurePreCheck = 222,
    Reply_StartAdventurePreCheckResult = 223,
    Request_GetSongCount = 228,
    Reply_GetSongCount = 229,
    Request_GetSongList = 230,
    Reply_GetSongList = 231,
    /// <summary>
    /// This request has no matching reply member, unlike the pairs around it.
    /// </summary>
    Request_MusicDownLoadTLog = 232,

    //礼包模块
    Request_OpenAdvPacks = 400,
    Reply_OpenAdvPacksResult = 401,
    Request_OpenRankPacks = 404,
    Reply_OpenRankPacksResult = 405,

    //邀请陪打
    Request_AddInvitePartner = 406,
    /// <summary>
    /// These reply members use the Replay_ prefix rather than Reply_, so a search for reply IDs by
    /// prefix must include both spellings.
    /// </summary>
    Replay_AddInvitePartnerResult = 407,
    Request_DelInvitePartner = 408,
    Replay_DelInvitePartnerResult = 409,
    Request_QueryInvitePartner = 410,
    Replay_QueryInvitePartnerResult = 411,

    //大厅陪打
    Request_EnterLobbyInfo = 412,
    Replay_EnterLobbyInfosResult = 413,

    //复活接口
    Request_GetReliveData       = 414,
    Replay_GetReliveDataResult  = 415,
    Request_PlayerRelive        = 416,
    Replay_PlayerReliveResult   = 417,
    Request_GetPacksInfo        = 418,
    Replay_GetPacksInfoResult   = 419,

    //结束教学
    Request_FinishTeach 		= 420,
    Reply_FinishTeach			= 421,

    //道具协议
    Reques_GetBagData = 600,
    Reply_GetBagDataResult = 601,
    Request_ItemEquip = 602,
    Reply_ItemEquipResult = 603,

    ///   商城协议列表
    Reques_GetCommodity = 700,
    Reply_GetCommodityResult = 701,
    Request_GetCommodityList = 702,
    Reply_GetCommodityListResult = 703,
    Request_Purchase = 704,
    Reply_PurchaseResult = 705,

    /// 登录奖励
    Request_GetContinuousLoginBonus = 156,
    Reply_GetContinuousLoginBonus = 157,
    Request_ReceiveLoginBonus = 158,
    Reply_ReceiveLoginBonus = 159,
    //好友登录双方奖励
    Request_GetFriendLoginBonusInfo = 504,
    Reply_GetFriendLoginBonusInfo = 505,
    Request_InviteFriendLogin = 506,
    Reply_InviteFriendLogin = 507,
    Request_ReceiveFriendLoginBonus = 508,
    Reply_ReceiveFriendLoginBonus = 509,
	Request_GetAstrologyTypeStateList = 516,
    Reply_GetAstrologyTypeStateList = 517,
    Request_GetFriendShipRewardList = 510,
    Reply_GetFriendShipRewardListResult = 511,
    Request_DrawFriendShipBonus = 512,
    Reply_DrawFriendShipBonusResult = 513,
    //徽章
    Request_GetAstroloyTypeList         = 560,  //请求徽章信息
    Reply_GetAstroloyTypeList           = 561,  //请求徽章返回消息	
    Request_DrawNewAstroloyTypeList     = 562,  //请求领取徽章
    Reply_DrawNewAstroloyTypeList       = 563,  //请求领取徽章返回消息
	//徽章碎片
	Request_GetAstrologyFragmentList	= 564,
	Reply_GetAstroloyFragmentList 		= 565,
    Request_ConvertAstrologyFragment    = 566,
    Reply_ConvertAstrologyFragment      = 567,

		
	//好友

	/// 邀请好友发起游戏
	Request_InviteFriendPlayGame				= 518,
    Reply_InviteFriendPlayGameResult			= 519,
    Request_AddFriendRequest                    = 520,
    Reply_AddFriendRequestResult                = 521,
    Request_AddFriendResponse                   = 522,
    Reply_AddFriendResponseResult               = 523,
    Request_ContactGetRequest                   = 524,      
    Reply_ContactGetRequest                     = 525,
    Request_DelFriend                           = 526,
    Reply_DelFriendResult                       = 527,
    Request_GetContacts                         = 528,
    Reply_GetContactsResult                     = 529,
    Request_BuyContactNum                       = 530,
    Reply_BuyContactNumResult                   = 531,
    Request_AddFriendRequestPreCheck            = 536,
    Reply_AddFriendRequestPreCheck              = 537,

    /// 邀请好友切磋
    Request_GetMyChallengeMsgList               = 800,
    Reply_GetMyChallengeMsgListResult           = 801,
    Request_AcceptChallenge                     = 802,
    Reply_AcceptChallengeResult                 = 803,
    Request_ReadChallengeMsg                    = 804,
	Reply_ReadChallengeMsgResult				= 805,

    /// 上传好友发起游戏挑战结果
    Request_SendChallengeGameResult             = 1718,
    Reply_ChallengeGameResultReply              = 1719,

    /// 向好友发起挑战
    Request_ChaFriend                              = 1716,
    Reply_ChaFriendResult                          = 1717,
    Request_AcceptChaFrd                           = 810,
    Reply_AcceptChaFrdResult                       = 811,

    Request_SendRespondChallengeResult             = 812,
    Reply_RespondChallengeResultReply              = 813,

    Request_SetAcceptChallengeFlag                 = 814,
    Reply_SetAcceptChallengeFlagResult             = 815,

    Request_ChaFriendPreCheck                      = 816,     
    Reply_ChaFriendPreCheckResult                  = 817,

    Request_AcceptChaFrdPreCheck                   = 818,       
    Reply_AcceptChaFrdPreCheckResult               = 819,

    /// 上传好友发起世界赛挑战结果
    Request_SendWorldVSResult         = 820,
    Reply_WorldVSResultReply          = 821,
    
    //积分商店
    Request_GetScoreMallInfo                        = 830,
    Reply_ScoreMallResult                           = 831,
    Request_ExchangeShopItem                        = 832,
    Reply_ExchangeShopItemResult                    = 833,
    Request_ScoreRaffle                             = 834,
    Reply_ScoreRaffleResult                         = 835,
    //世界赛
    Request_GetWorldMatchTypeInfo                   = 836,
    /// <summary>
    /// The replies in this world-match block use the Repley_ prefix, except
    /// Reply_VersusResultResult and the two after it.
    /// </summary>
    Repley_WorldMatchTypeResult                     = 837,
    Request_GetWorldMatchRoundListInfo              = 838,
    Repley_WorldMatchRoundListResult                = 839,
    Request_GetVersusListInfo                       = 840,
    Repley_VersusListResult                         = 841,
    Request_GetVersusResultInfo                     = 842,
    Reply_VersusResultResult                        = 843,
    Request_WorldMatchPairing                       = 844,
    Reply_WorldMatchPairingResult                   = 845,
    Request_StartWorldMatch                         = 846,
    Reply_StartWorldMatchResult                     = 847,

    //道具协议
    Request_GetPropsInfo = 604,
    Reply_GetPropsInfo = 605,
    Request_BuyProp = 606,
    Reply_BuyProp = 607,
    Request_BuyRandomProp = 608,
    Reply_BuyRandomProp = 609,
    Request_SendUsedItem = 610,
    Reply_SendUsedItem = 611,
    Request_GetSellStaminaPropList = 612,
    Reply_GetSellStaminaPropList = 613,
    Request_BuySellStaminaProp = 614,
    Reply_BuySellStaminaProp = 615,
    Request_GetSellGoldPropList = 616,
    Reply_GetSellGoldPropList = 617,
    Request_BuySellGoldProp = 618,
    Reply_BuySellGoldProp = 619,
    Request_GetSellWorldMatchScoreList = 620,
    Reply_OnGetSellWorldMatchScoreList = 621,
    Request_BuyWorldMatchScore = 622,
    Reply_OnBuyWorldMatchScore = 623,

	/// 回音测试
	Request_TestEcho						     = 30000,
	Reply_TestEcho							     = 30001,

	/// 附近交友
	Request_NearbyPlayerList                     = 900,
	Reply_NearbyPlayerList                       = 901,
	Request_NearbyMiniMsgList                    = 902,
	Reply_NearbyMiniMsgList                      = 903,
	Request_GetUnreadMiniMsgNum                  = 904,
	Reply_GetUnreadMiniMsgNum                    = 905,
	Request_ClearMiniMsgList                     = 906,
	Reply_ClearMiniMsgList                       = 907,
	Request_ReadMiniMsg                          = 908,
	Reply_ReadMiniMsg                            = 909,
	Request_SendMiniMsg                          = 910,
	Reply_SendMiniMsg                            = 911,
    Request_GetWorldMapInfo                      = 218,
    Reply_GetWorldMapInfo                        = 219,
    Request_NotifyWorldMapAnimationPlayed        = 220,
    Reply_NotifyWorldMapAnimationPlayed          = 221,
    /// MD5验证
	Request_MD5Check							 = 1001,
	Reply_MD5Check								 = 1002,

	/// 拉取数据(专门提供给第三平台，通用接口) 
	Request_FetchData							 = 1011,
	Reply_FetchData                              = 1012,
	
	///上传腾讯触控数据
	TencentStartDataSend = 1301,	/// 开始上传触控数据
	TencentEndDataSend = 1303,		/// 上传触控数据结束

    ///腾讯防外挂
	Request_TssAntiDataToServer                  = 1101,
	Reply_TssAntiDataToClient                    = 1102,

    //每周挑战
    //获取歌曲URL和谱面URL
    Request_WeeklyChallengeLevelList = 1400,
    Reply_WeeklyChallengeLevelList = 1401,
    /// 请求上周换歌的列表
    Request_WeeklyChalMusicListLastTime = 1402,
    Reply_WeeklyChalMusicListLastTime = 1403,
    /// 请求此次换歌的列表，这个是刷新后发起的请求
    Request_WeeklyChalMusicListFresh = 1404,
    Reply_WeeklyChalMusicListFresh = 1405,
    /// 请求换歌
    Request_WeeklyChalMusicChange = 1406,
    Reply_WeeklyChalMusicChange = 1407,

    ////////////////////////////////每日付费区/////////////////////////////////////
    Request_GetFreeModeSongList = 1500,
    Reply_GetFreeModeSongList = 1501,
    Request_BuyUnlock = 1502,
    Reply_BuyUnlock = 1503,
    Request_FavoriteOperation = 1504,
    Reply_FavoriteOperation = 1505,

    Request_RareBptList                = 1600,
    Reply_RareBptList                  = 1601,
    Request_AllPromoteInfo             = 1602,
    Reply_AllPromoteInfo               = 1603,
    Request_PromoteBptLevel            = 1604,
    Reply_PromoteBptLevel              = 1605,
    Request_PromoteStarLevel           = 1606,
    Reply_PromoteStarLevel             = 1607,
    Request_AccelPromoteStarLevel      = 1608,
    Reply_AccelPromoteStarLevel        = 1609,
    Request_QuerryPromoteStarFinish    = 1610,
    Reply_QuerryPromoteStarFinish      = 1611,

    //礼物
    Request_QuerryGiftsInfo = 1700,     //礼物信息
    Reply_QuerryGiftsInfo = 1701,
    Request_QuerryGiftsStoreData = 1702,    //礼物可以赠送的积分
    Reply_QuerryGiftsStoreData = 1703,

    //赠送礼物
    Request_SendGift = 1704,
    Reply_SendGift = 1705,


    Request_GetRandomPlayerInfo = 532,
    Reply_GetRandomPlayerInfo = 533,
    Request_GetNearbyPlayerInfo = 534,
    Reply_GetNearbyPlayerInfo = 535,

    //挑战好友：挑战信息及触发
    Request_GetChaMsgList = 1710,
    Reply_ChaMsgListResult = 1711,

    //在线积分排行
    Request_GetUserCardChallList = 1712,
    Reply_GetUserCardChallList = 1713,

    //挑战好友 选歌预检查
    Request_ChaFriendSelectedSongPreCheck = 1714,
    Reply_ChaFriendSelectedSongPreCheck = 1715,

    //挑战好友购买挑战次数
    Request_BuyChallengeCount = 1720,
    Reply_BuyChallengeCount = 1721,

    ///聊天
    Request_ChatSendMsg     = 1801,
    Reply_ChatSendMsg       = 1802,
    Request_ChatGetNewMsg   = 1803,
    Reply_ChatGetNewMsg     = 1804,
    Request_ChatGetRecentMsg = 1805,
    Reply_ChatGetRecentMsg  = 1806,

    Request_ChatConfirmMsg  = 1807,
    Reply_ChatConfirmMsg    = 1808,

    /// <summary>
    /// A server-initiated message with no paired request, placed one below Request_ChatSendMsg
    /// (1801).
    /// </summary>
    ServerPush_ChatMessage  = 1800,
    /// 情侣系统
    //情侣系统邀请
    Request_Marriage        = 1900,
    Reply_Marriage          = 1901,
    Request_Response_Marriage = 1902,
    Reply_Response_Marriage         = 1903,

    Request_QurryWeddingInfo        = 1904,
    Reply_QurryWeddingInfo          = 1905,
    Request_SetPrepareWedding       = 1906,
    Reply_SetPrepareWedding         = 1907,
    Request_StartWedding            = 1908,
    Reply_StartWedding              = 1909,

    /// <summary>
    /// Values 1910 and 1911 have no members in this block.
    /// </summary>
    Request_SetHideMarriage         = 1912,
    Reply_SetHideMarriage           = 1913,
    Request_Divorce                 = 1914,
    Reply_Divorce                   = 1915,
    Request_CancelWedding           = 1916,
    Reply_CancelWedding         = 1917,

    Request_EnterWedding            = 1918,
    Reply_EnterWedding              = 1919,

    Request_GetRingShopInfo         = 1920,
    Reply_GetRingShopInfo = 1921,
    Request_BuyRingItem             = 1922,
    Reply_BuyRingItem               = 1923,

    /// <summary>
    /// These two use a CEvent prefix instead of Request_ and Reply_, but still follow the plus-one
    /// pairing (1924 and 1925).
    /// </summary>
    CEventMobileSetLoveTestimony    = 1924,
    CEventMobileSetLoveTestimonyResult  = 1925,

    //喇叭
    Request_TrumpetRequest = 2000,
    Reply_TrumpetReply = 2001,
    Request_SendTrumpetRequest = 2002,
    Reply_SendTrumpetReply = 2003,
    /// <summary>
    /// Another push-only ID, taking 2004 between the trumpet send reply (2003) and the big-horn
    /// list request (2005).
    /// </summary>
    ServerPush_TrumpetBroadcast = 2004,

    Request_GetSellBigHornScoreList = 2005,
    Reply_OnGetSellBigHornScoreList = 2006,
    Request_BuyBigHorn = 2007,
    Reply_OnBuyBigHorn = 2008,

    Request_FetchLockScreenTrumpet      = 2009,
    /// <summary>
    /// No initializer, so this is 2009 + 1 = 2010. A member appended after it without a value would
    /// become 2011.
    /// </summary>
    Reply_FetchLockScreenTrumpet,
};
#endregion

/// <summary>
/// 音符状态
/// </summary>
public enum NoteResult
{
    /// <summary>
    /// The four PERFECT grades occupy 1 through 4 contiguously, so a check such as value &gt;=
    /// NR_PERFECT_1 &amp;&amp; value &lt;= NR_PERFECT_4 covers all of them. NR_NONE at 0 is what an
    /// unset field holds.
    /// </summary>
    NR_NONE = 0, 
    NR_PERFECT_1 = 1,
    NR_PERFECT_2 = 2,
    NR_PERFECT_3 = 3,
    NR_PERFECT_4 = 4,
    NR_GREAT = 5,
    NR_MISS = 6,
}

//定义：当前游戏的难度
public enum SongDif
{
	/// <summary>
	/// Easy is 0 and therefore the default difficulty of an uninitialised field.
	/// </summary>
	Easy,
	Normal,
	Hard,
};

//定义：当前游戏节奏模式
public enum OperateType
{
	/// <summary>
	/// Ball is 0, so it is the default value when none is assigned.
	/// </summary>
	Ball,
	Circle
};

/// <summary>
/// 节拍位置，结构体
/// </summary>
public struct NotePos
{
	/// <summary>
	/// A struct, so assignment and parameter passing copy both fields. A default NotePos has Bar 0
	/// and BeatPos 0, and AddNoteCallback receives its own copy.
	/// </summary>
	public int Bar;      //第几小节
	public int BeatPos;  //当前节拍
}

/// <summary>
/// Values fall into the bands named by the Chinese headings: 5, 201, 401 and 502, then 4002 to
/// 4004. EHY_SHOW_GAME_COMMND_TEXT_EDIT is declared last, but its value 501 sits numerically
/// between 401 and 502.
/// </summary>
public enum EasyHyBridAction
{
	EHY_ADD_ANNOUNCEMENT_INFO		= 5,		// 添加公告信息

	//-----------------------------查询服务器类
	EHY_PULL_ANNOUNCEMENT_INFO		= 201,		// 获取公告信息

	//-----------------------------显示类
	EHY_SHOW_ANNOUNCEMENT_WEB_VIEW	= 401,		// 加载公告界面
	EHY_SHOW_PAY_NOTICE				= 502,		// 显示付费提示界面

	//-----------------------------数据统计类
	EHY_TD_ON_STAGE_BEGIN			= 4002,		// 埋点统计出发事件： 关卡开始
	EHY_TD_ON_STAGE_FAILED			= 4003,		// 埋点统计出发事件： 关卡失败
	EHY_TD_ON_STAGE_FINISH			= 4004,		// 埋点统计出发事件： 关卡成功

	EHY_SHOW_GAME_COMMND_TEXT_EDIT	= 501,		// 界面的输入弹出框--GM
}

/// <summary>
///  通知类型 --- 用于EasyHybridAgent 的消息枚举
/// </summary>
public enum NoticeType
{
	/// <summary>
	/// Only 1 and 2 are named, so the default value 0 of this enum matches no notice type.
	/// </summary>
	NOTICETYPE_TXT		= 1,			// 文本公告
	NOTICETYPE_TEXTURE  = 2,			// 图片公告 
}

/// <summary>
/// 自定义事件委托
/// </summary>
public delegate void SimpleCall(object obj);
/// <summary>
/// Carries two strings, path and name, plus two object slots, so a handler must cast both obj and
/// param back to their real types.
/// </summary>
public delegate void ResCallback(string path, string name, object obj, object param);
/// <summary>
/// Hands back a Texture2D and the caller's object parameter; unlike OnImageLoaded there is no
/// success flag.
/// </summary>
public delegate void ScreenShootOver(Texture2D tex, object param);

//公告界面点击事件
public delegate void OnRefreshUICallback();
#region 相关事件委托
///!==================基础事件
public delegate void ResultMethod();

/// <summary>
/// The adventure data arrives as a single string argument.
/// </summary>
public delegate void OnAdventureFileLoaded(string adv_file);
/// <summary>
/// Pairs an int return code with a long sequence value, so the sequence is only meaningful together
/// with the code.
/// </summary>
public delegate void OnGetOrderSequenceCallback(int ret, long orderSequence);
public delegate void OnGetUserInfoCallback(int ret, ReplyCardInfoResult user_info);
public delegate void OnGetRankAndLevelList();
public delegate void OnGetMusicCountCallback();
/// <summary>
/// The list type is written with its full namespace because only UnityEngine is imported.
/// </summary>
public delegate void OnGetMusicListFromServer(System.Collections.Generic.List<MusicDownloadInfo> infolist);
/// <summary>
/// Failure is reported by level_id alone, with no error code.
/// </summary>
public delegate void MusicDownloadFailed(int level_id);
/// <summary>
/// Progress is keyed by the same level_id as MusicDownloadFailed and reported as a float.
/// </summary>
public delegate void MusicDownloadProgress(int level_id, float prog);

///!==================场景切换事件

public delegate void OnTellHimClicked(object param);

/// <summary>
/// The first of many signatures that lead with CallCenter.ResultType and an int error code before
/// the payload, followed by a trailing object parameter.
/// </summary>
public delegate void OnRecvVersusListInfosCallback(CallCenter.ResultType result,int errorCode,VersusListUIResult mVersusListResult, object param);
public delegate void OnReceiveVersusResultFromServer(CallCenter.ResultType result,int errorCode, VersusResultDataInfo mVersusResult, object param);

///!==================搜索事件
public delegate void PlayerListGeted(string tips, System.Collections.Generic.List<MobilePlayerInvitePartnerInfo> data, CachInvitePartnerData cach_data, object param);
/// <summary>
/// Receives the StageInfo instance itself; StageInfo is a class, so the handler gets a reference,
/// not a copy.
/// </summary>
public delegate void OnStageLoaded(StageInfo stage);
/// <summary>
/// Carries only the status and error code, with no payload.
/// </summary>
public delegate void OnMainStageInfoLoaded(CallCenter.ResultType result, int errorCode);
/// <summary>
/// Delivers the main adventure data, a list of limited adventures and cumulative rank data in one
/// call, so a handler sees all three at once.
/// </summary>
public delegate void OnAdventureDataLoaded(CallCenter.ResultType result, int errorCode, MainAdventureData main_data, System.Collections.Generic.List<LimitedAdventureData> limited_list, CumulativeRankData rank_data, object param);
/// <summary>
/// Partner avatars come keyed by a long, next to the int result and the StartAdventureEnterGame
/// payload.
/// </summary>
public delegate void OnStartAdventureResult(int ret, StartAdventureEnterGame adventureData, System.Collections.Generic.Dictionary<long, AvatarInfo> invitePartnerAvatarInfos);
/// <summary>
/// Returns eight values at once, including two bools, the stage after skipping, a finished-level
/// count, a station rank and a station-finished flag.
/// </summary>
public delegate void OnSkipStageResult(CallCenter.ResultType result, int ret, bool last_stage_pass, bool gift, int after_stage, int finishedLevelCount, int stationRank, bool stationFinish);
public delegate void OnResetAdvResult(int ret);
public delegate void PlayerReliveReply(int ret);
/// <summary>
/// The rewards from opening packs arrive as a List of RewardInfo after the status and error code.
/// </summary>
public delegate void OnOpenAdvPacksCallback(CallCenter.ResultType result, int errorCode, System.Collections.Generic.List<RewardInfo> reward_list);
/// <summary>
/// Reports only a status and an int, with no payload or object parameter.
/// </summary>
public delegate void NotifyWorldMapAnimationPlayedCallback(CallCenter.ResultType result, int ret);

///!==================道具模块
public delegate void OnClickBagItemDelegate(BagItem item, bool _selectFlag,float x);

/// <summary>
/// Delivers notice items and the shared MyMailPanelInfosResult together in one callback.
/// </summary>
public delegate void OnRecvActivityNoticePanelListCallback(CallCenter.ResultType result, int errorCode, System.Collections.Generic.List<NoticeItemUIInf> myNoticeResult, MyMailPanelInfosResult myMailPanelInfosResult, object param);
/// <summary>
/// Adds a MailType argument compared with the notice callback, so a single handler can tell which
/// mail category the list belongs to.
/// </summary>
public delegate void OnRecvAllMailsPanelListCallback(CallCenter.ResultType result, int errorCode, System.Collections.Generic.List<MailItemUIInf> myAllMailsResult, MyMailPanelInfosResult myMailPanelInfosResult, MailType type, object param);
public delegate void OnRecvActivityInfosCallback(CallCenter.ResultType result, int errorCode, MyActivityUIInfosResult myActivityInfosResult, object param);
/// <summary>
/// Identifies the mail by an int mail_id and its MailType, next to the refreshed panel info.
/// </summary>
public delegate void OnRecvMailRewardsCallBack(CallCenter.ResultType result, int errorCode, MyMailPanelInfosResult myMailPanelInfosResult, int mail_id, MailType type, object param);
public delegate void OnRecvGetActivityRewardCallback(CallCenter.ResultType result, int errorCode, ReplyGetActivityRewardsMsg rewards_result, object param);
public delegate void OnGetDailyActivityInfosCB();
public delegate void OnRecvAllNeedPopNoticesCallBack(CallCenter.ResultType result, int errorCode, NeedPopNoticeInfosResult needPopNotices, object param);
/// <summary>
/// Unlike the ResultType callbacks, this takes only an error code and an active value.
/// </summary>
public delegate void OnGetDailyActivityRewardCB(int errorCode, int activeValue);

public delegate void OnRecvDailyActInfosCallback(CallCenter.ResultType result, int errorCode, MyDailyActUIInfosResult myActivityInfosResult, object param);
public delegate void OnRecvGetDailyActRewardCallback(CallCenter.ResultType result, int errorCode, ReplyGetDailyActRewardMsg rewards_result, object param);
/// <summary>
/// The friend-point result is a single int num.
/// </summary>
public delegate void OnRecvLoadFriendPointNewCallback(CallCenter.ResultType result, int errorCode, int num, object param);

//获取精灵礼物商店物品的回调
public delegate void OnGetGiftsStoreCallback(int ret, ReplyQuerryGiftsStoreData gifts_store_data);
//获取对方礼物信息的回调
public delegate void OnGetUserGiftsInfoCallback(int ret, ReplyQuerryGiftsInfo user_gift_info);
//赠送礼物的协议的回调函数
public delegate void OnSendGiftCallback(int ret, ReplySendGift send_gift_reply);

//世界赛解锁对话框点击取消后的回调函数
public delegate void OnWorldVSReturnCallback();

/// <summary>
/// Identifies the read message by a long ChallengeMsgId.
/// </summary>
public delegate void OnRecvChallengeMessageReadedCallback(CallCenter.ResultType result, int errorCode,long ChallengeMsgId, object param);
public delegate void OnRecvMyChallengeMessageListCallback(CallCenter.ResultType result, int errorCode, MyChallengeMsgResult myChallengeResult, object param);

public delegate void OnRecvScoreMallInfosCallback(CallCenter.ResultType result, int errorCode, MyScoreMallUIResult myScoreMallResult, object param);
/// <summary>
/// Unlike the mall-info callback, this has no trailing object parameter.
/// </summary>
public delegate void OnRecvRaffleReplyCallback(CallCenter.ResultType result, int errorCode, ReplyScoreRaffleResultMsg raffleResult);
public delegate void OnRecvExchangeScoreCallback(CallCenter.ResultType result, int errorCode, ReplyExchangeShopItemResultMsg exchangeResult);
#endregion

#region 新版回调协议

/// <summary>
/// 请求作为主界面用户信息的回调
/// </summary>
public delegate void OnPlayerAvatarInfoGet(int nRet, AvatarInfo avatar, UnifiedRankData unified_rank_data);

/// <summary>
/// Woman_avatarinfo is optional with a default of null, so an invocation may omit it and the
/// handler then receives null.
/// </summary>
public delegate void OnNewRankGet(int nRet, float scroll_bar_value, int requested_avatarindex, AvatarInfo requested_avatarinfo, System.Collections.Generic.List<UnifiedRankData> rank_datas, AvatarInfo Woman_avatarinfo = null);

/// <summary>
/// 请求情侣榜主界面用户信息的回调
/// </summary>
public delegate void OnLoverAvatarInfoGet(int nRet, AvatarInfo male_avatar, AvatarInfo female_avatar, UnifiedRankData unified_rank_data);

/// <summary>
/// Returns the outcome as an int and a long session_id, without the ResultType argument that
/// OnRequestMarriageReply carries.
/// </summary>
public delegate void ResponseMarriageCallback(int nRet, long session_id);

/// <summary>
/// 音符委托
/// </summary>

public delegate void AddNoteCallback(NotePos notepos);
/// <summary>
/// The same session_id shape as ResponseMarriageCallback, with a ResultType in front and an object
/// parameter at the end.
/// </summary>
public delegate void OnRequestMarriageReply(CallCenter.ResultType res, int nRet, long session_id, object param);

public delegate void OnRequestDivorceReply(CallCenter.ResultType res, int nRet, object param);
public delegate void OnCancelWeddingReply(CallCenter.ResultType res, int nRet, object param);
public delegate void OnStartWedding(int nRet, MobileMarriageRecord record);
public delegate void OnEnterWeddingReply(CallCenter.ResultType res, int errorCode, object param);
/// <summary>
/// Returns the room state, a ready flag, the peer players, separate ring lists for inviter and
/// invitee, a BaseUtil.time_t refresh time and an acceptance flag, all in one call.
/// </summary>
public delegate void OnQurryWeddingInfoReply(CallCenter.ResultType res, int errorCode, 
        int state, 
        bool is_ready, System.Collections.Generic.List<WeddingRoomPlayerInfo> peer_infos,
        System.Collections.Generic.List<RingItemData> inviter_ring_datas, System.Collections.Generic.List<RingItemData> invitee_ring_datas,
        BaseUtil.time_t last_avatar_refresh_time, bool p2_accept,object param);
public delegate void OnSetPrepareReply(CallCenter.ResultType res, int errorCode, bool is_ready, object param);
public delegate void OnSetLoveNoteReply(CallCenter.ResultType res, int nRet, string text, object param);
/// <summary>
/// The end time of the hidden state comes back as BaseUtil.time_t.
/// </summary>
public delegate void OnSetHideMarriageReply(CallCenter.ResultType res, int errorCode, BaseUtil.time_t hide_marriage_end_time,object param);
public delegate void OnGetRingShopItemsReply(CallCenter.ResultType res, int errorCode, System.Collections.Generic.List<RingItemData> ring_items,object param);
public delegate void OnBuyRingItemReply(CallCenter.ResultType res, int errorCode, object param);
public delegate void OnGetRareBptListCallBack();
/// <summary>
/// This and the next three signatures share the same shape: a status, an error code, an int level
/// or star value and the full RareBptData list.
/// </summary>
public delegate void OnPromoteBptLevelCallback(CallCenter.ResultType res, int errorCode, int curLevel, System.Collections.Generic.List<RareBptData> data_list, object param);
public delegate void OnPromoteStarLevelCallback(CallCenter.ResultType res, int errorCode, int curStar, System.Collections.Generic.List<RareBptData> data_list, object param);
public delegate void OnAccelPromoteStarLevelCallback(CallCenter.ResultType res, int errorCode, int curStar, System.Collections.Generic.List<RareBptData> data_list, object param);
public delegate void OnQuerryPromoteStarLevelCallback(CallCenter.ResultType res, int errorCode, int curStar, System.Collections.Generic.List<RareBptData> data_list, object param);
/// <summary>
/// Reports a max flag together with the current Item and its ItemTemplate.
/// </summary>
public delegate void OnPromoteNormalClothBptLevelCallback(CallCenter.ResultType res, int errorCode, bool isMax, Item curItem, ItemTemplate curItemTemplate, object param);

public delegate void OnRequestWorldMatchTypeInfoCallBack();

public delegate void OnRequestWorldMatchRoundInfosCallBack ();

/// <summary>
/// Hands over the pairing reply and a WorldMatchEnterGame payload, with no separate return code.
/// </summary>
public delegate void OnWorldMatchPairingResult(ReplyWorldMatchPairingResult pairingResult,WorldMatchEnterGame adventureData);
/// <summary>
/// Passes an int code together with the full start reply.
/// </summary>
public delegate void OnStartWorldMatchResult(int nRet,ReplyStartWorldMatchResult startMatchResult);

/// 购买挑战次数
public delegate void OnGetBuyChallengeCountCallback(CallCenter.ResultType res, int errorCode);


/// <summary>
/// 请求挑战列表的回调
/// </summary>
public delegate void OnGetChallListCallBack(CallCenter.ResultType res, int errorCode, System.Collections.Generic.List<UserCardChallengeInfo> challengeInfos, bool expire, int max_time, int gold_to_expand,object param);

/// <summary>
/// Takes only the list of new chat messages, with no status or error code.
/// </summary>
public delegate void OnGetChatNewMsgCallBack(System.Collections.Generic.List<ChatMessage> chatMsgs);

/// <summary>
/// Reports two separate show flags for the last-week rank query.
/// </summary>
public delegate void QueryShowLastWeekRankLoaded(CallCenter.ResultType result, int errorCode, bool needShowXuandong, bool needShowWuDong);
/// <summary>
/// Uses the RankType enum declared later in this file. totalCount is a uint, and the remaining time
/// is a BaseUtil.time_t.
/// </summary>
public delegate void RankInfoLoaded(int nRet, System.Collections.Generic.List<RankInfo> ranks, RankType type, uint totalCount, BaseUtil.time_t TimeLeft, object param);
/// <summary>
/// Returns an int code plus a list of ChatMessage items.
/// </summary>
public delegate void OnSendChatCallBack(int ret, System.Collections.Generic.List<ChatMessage> chatMsg);

public delegate void OnQureyChangeMusicLastTimeCallback(ReplyWeeklyChalMusicListLastTime result);
public delegate void OnQureyChangeMusicFreshCallback(ReplyWeeklyChalMusicListFresh result);

/// <summary>
/// 请求购买道具的回调
/// </summary>
public delegate void RequestBuyPropCallBack(CallCenter.ResultType result, int errorCode, int goldNumber, int diamondNumber, int staminaNumber, object param);

/// <summary>
/// 添加好友预检查的回调
/// </summary>
public delegate void PreAddFriendRequestCallback(int nRet, ContactConfig contact_conf, int contact_num, int contact_num_buy);

/// <summary>
/// 回应挑战结果的回调
/// </summary>
public delegate void RespondChallengeResultReply(int ret, LevelUpData level_up_data, bool is_new_record, int friend_point, int gold, int exp, ReplayRespondChallengeResultReply game_result);

/// <summary>
/// The received size is passed as an int next to a message string.
/// </summary>
public delegate void OnUploadFileCallback(CallCenter.ResultType res, int ret, int recive_size, string msg, object param);
public delegate void OnShareToOneCallback(CallCenter.ResultType res, int ret, string msg, object param);

/// <summary>
/// Returns an int code, the ReplyInviteFriendPlayGame payload and an object parameter.
/// </summary>
public delegate void SendInviteFriendPlayGameSended(int nRet, ReplyInviteFriendPlayGame result, object param);


/// <summary>
/// Echoes the accept flag back to the handler along with the int result.
/// </summary>
public delegate void SetAcceptChallengeReplyed(int nRet, bool isAccepted);
/// <summary>
/// The diamond amount is passed as an int next to the result code.
/// </summary>
public delegate void RefreshDiamondAmountSended(int nRet, int amount, object param);

/// <summary>
/// 发送心跳的回调
/// </summary>
/// <param name="resultType"></param>
/// <param name="result"></param>
public delegate void SendHeartCallback(CallCenter.ResultType resultType, ReplySendHeartResult  result);
/// <summary>
/// 回调：喇叭发送聊天信息
/// </summary>
/// <param name="nRet"></param>
/// <param name="horn_num"></param>
public delegate void SendHornMessageCallback(int nRet, int horn_num);

/// <summary>
/// Hands back the sent contents as a list of ChatContentInfo.
/// </summary>
public delegate void SendMessageCallBack(int nRet, System.Collections.Generic.List<ChatContentInfo> contents, object param);


/// <summary>
/// 领取登录奖励的回调
/// </summary>
public delegate void ReceiveLoginBonusCallback(CallCenter.ResultType resultType, int errorCode);
/// <summary>
/// Besides the bonus list, reports whether this is the last page, the number of remaining receive
/// times and a gold total.
/// </summary>
public delegate void ReceiveFriendLoginBonusCallback(CallCenter.ResultType resultType, int errorCode, System.Collections.Generic.List<FriendLoginBonusInfo> bonusInfo, bool isLastPage, int remainReceiveBonusTimes, int totalGold);

#endregion


/// <summary>
/// Only 1 is named, so a default value of 0 matches no promotion type.
/// </summary>
public enum PromotionType
{
    PROMOTION_SALE = 1,
};

/// <summary>
/// States number from 0 (NotOwned) to 6 (Invalid) in declaration order, so reordering them changes
/// any stored integer value.
/// </summary>
public enum RareBptState
{
    NotOwned,
    NotForever,
    CanLevelUp,
    CanBreakThrough,
    BreakingThrough,
    LvMax,
    Invalid
};







/// <summary>
/// ChallengePrepare is 0 and is the default; AdventurePrepare is 2.
/// </summary>
public enum PrepareState
{
    ChallengePrepare,               //开始挑战前的准备
    CounterChallPrepare,            //开始好友切磋前的准备
    AdventurePrepare
};

/// <summary>
/// 排行榜子类型
/// </summary>
public enum RankSubTypeTag
{
    /// <summary>
    /// 好友榜
    /// </summary>
    RSTT_Friend,

    /// <summary>
    /// 全国榜
    /// </summary>
    RSTT_Global,
}

/// <summary>
/// 好友操作类型
/// </summary>
internal enum OpType
{
    /// <summary>
    /// 登陆奖励相关动作
    /// </summary>
    OT_FriendBonus,

    /// <summary>
    /// 邀请在线相关动作
    /// </summary>
    OT_InviteOnline
}

/// <summary>
/// 排名提升类型
/// </summary>
internal enum RankUpType
{
    /// <summary>
    /// SongRank is 0 and therefore the default value.
    /// </summary>
    SongRank,
    WeekRank,
}

/// <summary>
/// 歌曲排行榜类型
/// </summary>
public enum SongRank
{
    /// <summary>
    /// SongRankFriend is 0, so a field left unset reads as the friend list.
    /// </summary>
    SongRankFriend,
    SongRankGlobal,
}

/// <summary>
/// 排行榜次级类型
/// </summary>
public enum RankTypeTag
{
    /// <summary>
    /// 周挑战
    /// </summary>
    RTT_WeekChallenge,

    /// <summary>
    /// 人气
    /// </summary>
    RTT_RenQi,

    /// <summary>
    /// 土豪
    /// </summary>
    RTT_TuHao,

    /// <summary>
    /// 魅力
    /// </summary>
    RTT_MeiLi,

    /// <summary>
    /// 寻言
    /// </summary>
    RTT_XunYan,

    /// <summary>
    /// 情侣
    /// </summary>
    RTT_Lover,
}
    /// <summary>
    /// 排行榜类型
    /// </summary>
    public enum RankType
    {
        // 本周排行榜
        RankWeek = 0,
        // 总排行榜
        RankWhole = 1,
        // 上周排行榜
        RankLastWeek = 2,
        // 新的排行榜
        NewRankWeek = 3,
        /// <summary>
        /// Sits between NewRankWeek (3) and RankPopularity (5) with no label of its own.
        /// </summary>
        NewRankLastWeek = 4,
        // 人气总值榜
        RankPopularity = 5,
        // 魅力总值
        RankCharm = 6,
        // 土豪排行榜
        RankConsumption = 7,
        // 演奏总分
        RankSongTotal = 8,
        // 周演奏总分
        RankSongWeek = 9,
        // 情侣排行榜
        RankLover = 10
    }
	

//音符类型
public enum NoteType
{
    /// <summary>
    /// Numbered from 0 in declaration order, so ShortNote is 0 and MutiHitNote is 6.
    /// </summary>
    ShortNote,
    LongNote,
    SlipNote,
    SingleArrowLeft,
    SingleArrowRight,
    CompositArrow,   
    MutiHitNote,
    /// <summary>
    /// As the last member, NoteEnd is 7, which equals the number of members declared before it.
    /// </summary>
    NoteEnd,
}

/// <summary>
/// NUM is 3 here, the count of members before it, so it can size arrays indexed by gender type.
/// </summary>
public enum SocialGenderType
{
    SGT_ALL = 0,
    SGT_MALE,
    SGT_FEMALE,
    NUM,
};
/// <summary>
/// NUM is 2, matching the two display types before it.
/// </summary>
public enum SocialShowType
{
    SST_HEAD = 0,
    SST_BODY,
    NUM,
};
/// <summary>
/// NUM is 4, matching the four data sources before it.
/// </summary>
public enum SocialDataType
{
    SDT_PLATFORM_FRIEND = 0,
    SDT_GAME_FRIEND,
    SDT_PEOPLE_AROUND,
    SDT_PEOPLE_IN_FATE,
    NUM,
};
/// <summary>
/// NUM is 6, counting the two SRT_ members and the four sort keys.
/// </summary>
public enum SocialRankType
{
    SRT_DIS = 0,
    SRT_HOT,
    Level,          // 附近的人按等级、树、钻石、金币排序
    Tree,
    Diamond,
    Gold,
    NUM,
};
/// <summary>
/// NUM is 5, matching the five callback kinds before it.
/// </summary>
public enum SocialCallbackType
{
    SCT_SHOW_INFO = 0,
    SCT_GET_REWARD,
    SCT_INVITE_ONLINE,
    SCT_NEXT_PAGE,
    SCT_LAST_PAGE,
    NUM,
};

/// <summary>
/// internal, so it is visible only within this assembly; SEND_ON is 0 and is the default.
/// </summary>
internal enum SendStatus
{
	SEND_ON,
	SEND_OFF,
	SEND_COOLDOWN
};

/// <summary>
/// A reference type with two public int fields, both of which start at 0 until assigned.
/// </summary>
public class StageInfo
{
    public int ID;
    public int CourseID;
}

public class WeddingRoomPlayerInfo
{
}
