/*
 * Defines the payloads the client receives for mail, activities, world matches, the score mall,
 * weekly challenges, songs, item promotion, social lookups, gifts and chat, plus two plain chat
 * records that several of them embed. Each class is a passive record of public fields tagged with
 * ProtoBuf(Index = n) and has no methods, so all filling and reading happens in code outside these
 * types. Within every class the indices start at 1 and rise by one in field order. Classes that
 * carry a result code hold it at index 1, under varying names such as Ret, nRet, Result or ret.
 */
using System.Collections.Generic;
using BaseUtil;

public class ReplyGetUnreadMiniMsgNum:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//返回结果
	[ProtoBuf(Index = 2)]
	public int		UnreadMsgNum;//总的未读邮件数量
}

public class ReplyClearMiniMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//返回结果
}

/// <summary>
/// The list, the panel data and the mail type come back together in one reply. ReplyMailRewardMsg
/// reuses the names mailPanle_data and mail_type, but at indices 2 and 3 instead of 3 and 4, so the
/// two classes are not interchangeable even for their shared fields.
/// </summary>
public class ReplyAllMailsMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public List<MailItemMsg>		AllMailsList;
	[ProtoBuf(Index = 3)]
	public MailPanelMsg				mailPanle_data;
	[ProtoBuf(Index = 4)]
	public int						mail_type;
}

public class ReplyMailRewardMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public MailPanelMsg				mailPanle_data;
	[ProtoBuf(Index = 3)]
	public int						mail_type;
	[ProtoBuf(Index = 4)]
	public int						mail_id;//匹配回复
}

/// <summary>
/// MailPanelMsg sits at index 3 here, as in ReplyAllMailsMsg. The NoticesList at index 2 takes the
/// place of the mail list.
/// </summary>
public class ReplyActivityNoticesMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public List<NoticeItemMsg>		NoticesList;
	[ProtoBuf(Index = 3)]
	public MailPanelMsg				mailPanle_data;
}

/// <summary>
/// The two counts at indices 6 and 7 have no notes. Their spelling "Recive" must match exactly
/// wherever they are read.
/// </summary>
public class ReplyGetDailyActivityInfosResultMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public int		activityValue;//当前活跃度
	[ProtoBuf(Index = 3)]
	public string	tipDes;//描述
	[ProtoBuf(Index = 4)]
	public List<DailyActivityCondData> dailyCondDataList;//活跃度条件
	[ProtoBuf(Index = 5)]
	public List<DailyActivityRewardInfo> rewardInfoList;//领取奖励信息
	[ProtoBuf(Index = 6)]
	public int				canReciveActivityCount;
	[ProtoBuf(Index = 7)]
	public int				canReciveQuestCount;
}

/// <summary>
/// lastRecover and hpRecoverSpeed also appear in ReplyGetActivityRewardsMsg,
/// ReplyGetDailyActRewardMsg and ReplyScoreRaffleResultMsg. Those classes use differing names and
/// indices: lastRecover is at index 7 here but is last_recover at index 6 in the activity reward
/// replies.
/// </summary>
public class ReplyGetDailyActivityRewardResultMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public int		receiveValue;
	[ProtoBuf(Index = 3)]
	public int		friendShipPoint;//玩家原有友情点数量（如果没得到友情点， server就不走这个字段）
	[ProtoBuf(Index = 4)]
	public int		gameMoney;//玩家原有金币数量（如果没得到金币， server就不走这个字段）
	[ProtoBuf(Index = 5)]
	public int		diamond;//玩家原有钻石数量（如果没得到钻石， server就不走这个字段）
	[ProtoBuf(Index = 6)]
	public int		hp;	//玩家原有hp数量
	[ProtoBuf(Index = 7)]
	public time_t	lastRecover;//玩家上次恢复时间
	[ProtoBuf(Index = 8)]
	public int		hpRecoverSpeed;//玩家体力恢复速度
	[ProtoBuf(Index = 9)]
	public int		worldScore;//世界赛积分
}

/// <summary>
/// ReplyGetDailyActInfosMsg uses the same field name ActivityInfosList with a different element
/// type, DailyActivityItemInfoData. The two lists cannot be handled by the same typed code.
/// </summary>
public class ReplyGetActivityInfosMsg : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public List<ActivityItemInfoData> ActivityInfosList;//活动信息
	[ProtoBuf(Index = 3)]
	public int		DailyTaskRewardNum;//每日任务可领取次数
	[ProtoBuf(Index = 4)]
	public int		CanReceiveDailyActivityCount;
}

/// <summary>
/// Its field names, types and indices 1 to 9 match ReplyGetDailyActRewardMsg exactly. The two are
/// still unrelated types, so a change to one must be repeated by hand in the other if they are to
/// stay alike.
/// </summary>
public class ReplyGetActivityRewardsMsg : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//返回结果
	[ProtoBuf(Index = 2)]
	public int		friendShipoint;//友情点
	[ProtoBuf(Index = 3)]
	public int		money;//金钱
	[ProtoBuf(Index = 4)]
	public int		diamond;//领取奖励后玩家的钻石数量（领取成功后返回，领取失败是获取的最新数据可能会无意义。用在钻石数据同步的接口中）
	[ProtoBuf(Index = 5)]
	public int		stamina;//玩家的体力值（领取成功后返回，领取失败是获取的最新数据可能会无意义。用在钻石数据同步的接口中）
	[ProtoBuf(Index = 6)]
	public time_t	last_recover;
	[ProtoBuf(Index = 7)]
	public int		nowActivityStatus;//供客户端判断是否需要提示
	[ProtoBuf(Index = 8)]
	public int		hpRecoverSpeed;//体力恢复速度
	[ProtoBuf(Index = 9)]
	public int		worldMatchScore;//世界赛积分
}

/// <summary>
/// The two counts at indices 3 and 4 differ from ReplyGetActivityInfosMsg, which has
/// DailyTaskRewardNum at 3 and CanReceiveDailyActivityCount at 4. Note also the "Recive" and
/// "Receive" spellings.
/// </summary>
public class ReplyGetDailyActInfosMsg : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public List<DailyActivityItemInfoData> ActivityInfosList;//活动信息
	[ProtoBuf(Index = 3)]
	public int		CanReciveActivityCount;
	[ProtoBuf(Index = 4)]
	public int		CanReciveDailyActivityCount;
}

/// <summary>
/// This mirrors ReplyGetActivityRewardsMsg field for field, including the spelling friendShipoint.
/// No inheritance links the two classes.
/// </summary>
public class ReplyGetDailyActRewardMsg : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//返回结果
	[ProtoBuf(Index = 2)]
	public int		friendShipoint;//友情点
	[ProtoBuf(Index = 3)]
	public int		money;//金钱
	[ProtoBuf(Index = 4)]
	public int		diamond;//领取奖励后玩家的钻石数量（领取成功后返回，领取失败是获取的最新数据可能会无意义。用在钻石数据同步的接口中）
	[ProtoBuf(Index = 5)]
	public int		stamina;//玩家的体力值（领取成功后返回，领取失败是获取的最新数据可能会无意义。用在钻石数据同步的接口中）
	[ProtoBuf(Index = 6)]
	public time_t	last_recover;
	[ProtoBuf(Index = 7)]
	public int		nowActivityStatus;//供客户端判断是否需要提示
	[ProtoBuf(Index = 8)]
	public int		hpRecoverSpeed;//体力恢复速度
	[ProtoBuf(Index = 9)]
	public int		worldMatchScore;//世界赛积分
}

public class ReplyWorldMatchTypeResultMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public int		newbiePlayerCount;//新手人数
	[ProtoBuf(Index = 3)]
	public int		superiorPlayerCount;//高手人数
	[ProtoBuf(Index = 4)]
	public int		masterPlayerCount;//大师人数
	[ProtoBuf(Index = 5)]
	public int		resultListCount;//结果列表计数
	[ProtoBuf(Index = 6)]
	public time_t	nextStartTime;//下个世界赛开放时间
	[ProtoBuf(Index = 7)]
	public int		lastMatchId;//最近离开的世界赛ID
	[ProtoBuf(Index = 8)]
	public time_t	nextCloseTime;//当前世界赛关闭时间(当前无开放则为下次开放时间)
}

/// <summary>
/// ReplyWorldMatchTypeResultMsg only reports resultListCount as an int. This reply carries the
/// round list itself, so its length comes from the list.
/// </summary>
public class ReplyWorldMatchRoundListResultMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public List<WorldMatchInfoData> matchRoundList;
}

/// <summary>
/// score and raffleCost sit at indices 2 and 3 here. In ReplyExchangeShopItemResultMsg and
/// ReplyScoreRaffleResultMsg the same names sit at indices 3 and 4.
/// </summary>
public class ReplyScoreMallResultMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public int		score;//积分
	[ProtoBuf(Index = 3)]
	public int		raffleCost;//每次抽奖消耗
	[ProtoBuf(Index = 4)]
	public List<ScoreExchangeCommodity>  ScoreMallItemList;
}

/// <summary>
/// exchangeIndex picks a position in the score mall, and avatarInfo returns the avatar data tied to
/// the exchange.
/// </summary>
public class ReplyExchangeShopItemResultMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public int		exchangeIndex;//抽奖位置
	[ProtoBuf(Index = 3)]
	public int		score;//积分
	[ProtoBuf(Index = 4)]
	public int		raffleCost;//抽奖消耗
	[ProtoBuf(Index = 5)]
	public AvatarInfo avatarInfo;//兑换头像信息
}

/// <summary>
/// This reply returns the balances touched by a raffle in one message. The diamond field here is
/// named diamonds, plural, unlike the singular diamond used elsewhere. The lamp list uses the same
/// element type, TheMagicLampInfo, as ReplyMagicLampListResult.
/// </summary>
public class ReplyScoreRaffleResultMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public List<RewardInfo> RewardInfos;
	[ProtoBuf(Index = 3)]
	public int		score;//积分
	[ProtoBuf(Index = 4)]
	public int		raffleCost;//抽奖消耗
	[ProtoBuf(Index = 5)]
	public int		gameMoney;//玩家原有金币数量（如果没得到金币， server就不走这个字段）
	[ProtoBuf(Index = 6)]
	public int		stamina;//玩家的体力值（领取成功后返回，领取失败是获取的最新数据可能会无意义。用在钻石数据同步的接口中）
	[ProtoBuf(Index = 7)]
	public time_t	lastRecover;//玩家上次恢复时间
	[ProtoBuf(Index = 8)]
	public int		diamonds;//玩家原有钻石数量
	[ProtoBuf(Index = 9)]
	public int		hpRecoverSpeed;//体力恢复速度
	[ProtoBuf(Index = 10)]
	public List<TheMagicLampInfo> magic_lamp_info_list;//神灯信息
}

public class ReplyVersusListResultMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public List<VersusListItemMsgInfo> VersusListInfos;
}

public class ReplyVersusResultResultMsg:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		Ret;//领取结果
	[ProtoBuf(Index = 2)]
	public VersusResultDataInfo	versusResult;//单次对战结果
}

/// <summary>
/// There is no result code. The single num field is the whole payload.
/// </summary>
public class ReplyLoadFriendPointNewMsg : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		num;
}

/// <summary>
/// mailPanle_data at index 7 makes this the fourth class in the file to carry MailPanelMsg, along
/// with the three mail and notice replies.
/// </summary>
public class ReplyGetNewMsgCount : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int		nRet; // 小于0 则出错了
	[ProtoBuf(Index = 2)]
	public int		new_friend_reward_num; // 新的被赠送人数
	[ProtoBuf(Index = 3)]
	public int		new_friend_request_num; // 新的好友请求人数
	[ProtoBuf(Index = 4)]
	public int		new_chat_msg_num; // 新的消息数
	[ProtoBuf(Index = 5)]
	public int		new_challenge_count; // 挑战数
	[ProtoBuf(Index = 6)]
	public int		new_system_msg_num;	//新的系统消息数
	[ProtoBuf(Index = 7)]
	public MailPanelMsg mailPanle_data;
}

/// <summary>
/// There is no result code. The outcome is carried only in the md5 string.
/// </summary>
public class ReplyMD5VerificationMsg : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public string		md5;			// 见struct MD5VerficationResult
}

/// <summary>
/// There are no fields. Receiving this type is itself the whole reply.
/// </summary>
public class ReplyFinishTeach: ReplyMessage
{
}

public class ReplyGetWorldMapInfo:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						Ret;			// 0成功。-1数据库读取错误。3无此玩家。
	[ProtoBuf(Index = 2)]
	public List<WorldMapStationDynamicInfo> Stations;	// 世界地图动态数据
	[ProtoBuf(Index = 3)]
	public int						AnimationId;	// 需要播放动画的地图点ID，检查通知类型WORLD_MAP_ANIMATION。
	[ProtoBuf(Index = 4)]
	public int						ResourceVersion;// 资源版本日期，与SVN的Last全文修改日期一致。
}

public class ReplyNotifyWorldMapAnimationPlayed:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						Ret;			// 0成功。-1数据库读取错误。3无此玩家。
	[ProtoBuf(Index = 2)]
	public int						StationID;
}
/// <summary>
/// This class derives from ReplyMessage even though its name does not follow the Reply prefix. The
/// byte array is not interpreted anywhere in this class.
/// </summary>
public class TssAntiDataToClient : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public byte[]					anti_data;		//反外挂平台下行数据
}

/// <summary>
/// orderSequence is a long, so it holds 64-bit values, where most counters here are int.
/// </summary>
public class ReplyOrderSequenceResult : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public long orderSequence; //订单序列
}

public class ReplyRefreshDiamondResult : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public int diamond;
}

/// <summary>
/// The result code is named Result. Both the player and the rival carry an AvatarInfo, at indices
/// 14 and 15.
/// </summary>
public class ReplyWorldMatchPairingResult:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						Result;
	[ProtoBuf(Index = 2)]
	public int						Gold;				// 当前金币。
	[ProtoBuf(Index = 3)]
	public int						Diamond;			// 当前钻石。
	[ProtoBuf(Index = 4)]
	public int						PlayerCharm;		// 本榜总CP值。
	[ProtoBuf(Index = 5)]
	public string					RivalName;
	[ProtoBuf(Index = 6)]
	public string					RivalHeadImageURL;
	/// <summary>
	/// Partner head image URLs at index 7 and partner account IDs at index 13 are two independent
	/// lists. Nothing in this class forces them to the same length or order.
	/// </summary>
	[ProtoBuf(Index = 7)]
	public List<string>						RivalPartnersHeadImageURL;
	[ProtoBuf(Index = 8)]
	public int						RivalCharm;
	[ProtoBuf(Index = 9)]
	public int						LevelId;
	[ProtoBuf(Index = 10)]
	public int						Difficulty;
	[ProtoBuf(Index = 11)]
	public string					SongName;
	[ProtoBuf(Index = 12)]
	public long						RivalAccId;
	[ProtoBuf(Index = 13)]
	public List<long>			RivalPartnersAccId;
	[ProtoBuf(Index = 14)]
	public AvatarInfo				PlayerAvartar;
	[ProtoBuf(Index = 15)]
	public AvatarInfo				RivalAvatar;

}

/// <summary>
/// gold and diamond are lower-case here, while ReplyWorldMatchPairingResult uses Gold and Diamond
/// for the same kind of balance.
/// </summary>
public class ReplyStartWorldMatchResult:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						Result;
	[ProtoBuf(Index = 2)]
	public time_t					AntiCheatKey;
	[ProtoBuf(Index = 3)]
	public int						gold;
	[ProtoBuf(Index = 4)]
	public int						diamond;
}

/// <summary>
/// The result field here is lower-case ret. lastRequestTime uses the same time_t type as the other
/// timestamp fields.
/// </summary>
public class ReplyMagicLampListResult:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						ret;
	[ProtoBuf(Index = 2)]
	public List<TheMagicLampInfo>	lampInfoList;
	[ProtoBuf(Index = 3)]
	public time_t					lastRequestTime;
}

/// <summary>
/// There is no result code. passed_stage and themeTitle at indices 5 and 6 have no notes.
/// </summary>
public class ReplyWeeklyChallengeLevelList : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int	rank;							// 排名。从1开始。0表示未上榜。
	[ProtoBuf(Index = 2)]
	public int	totalScore;						// 总分。所有歌曲的LP累加得到的总成绩。
	[ProtoBuf(Index = 3)]
	public time_t remainingTime;				// 本期挑战榜结束剩余时间，以秒为单位。
	[ProtoBuf(Index = 4)]
	public List<WeeklyChallengeLevelInfo>   levels;
	[ProtoBuf(Index = 5)]
	public int	passed_stage;
	[ProtoBuf(Index = 6)]
	public string themeTitle;
}

/// <summary>
/// Its layout matches ReplyWeeklyChalMusicListFresh index for index. The currency pair and the two
/// user balances travel with the level list.
/// </summary>
public class ReplyWeeklyChalMusicListLastTime:ReplyMessage
{
    [ProtoBuf(Index = 1)]
	public int	nRet;
	[ProtoBuf(Index = 2)]
	public List<WeeklyChallengeLevelInfo> levels;
	[ProtoBuf(Index = 3)]
	public int  currencyType;
	[ProtoBuf(Index = 4)]
	public int  currencyCount;
	[ProtoBuf(Index = 5)]
	public int	userDiamondNum;
	[ProtoBuf(Index = 6)]
	public int	userMoneyNum;
}

/// <summary>
/// This is field for field the same as ReplyWeeklyChalMusicListLastTime, but a separate type.
/// </summary>
public class ReplyWeeklyChalMusicListFresh:ReplyMessage
{
    [ProtoBuf(Index = 1)]
	public int	nRet;
	[ProtoBuf(Index = 2)]
	public List<WeeklyChallengeLevelInfo> levels;
	[ProtoBuf(Index = 3)]
	public int  currencyType;
	[ProtoBuf(Index = 4)]
	public int  currencyCount;
	[ProtoBuf(Index = 5)]
	public int	userDiamondNum;
	[ProtoBuf(Index = 6)]
	public int	userMoneyNum;
}

public class ReplyWeeklyChalMusicChange:ReplyMessage
{
    [ProtoBuf(Index = 1)]
	public int	nRet;
}

/// <summary>
/// iSongCount and SelfWholeScore come back together with the result code.
/// </summary>
public class ReplyGetSongCount : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int	nRet;
	[ProtoBuf(Index = 2)]
	public int	iSongCount;
	[ProtoBuf(Index = 3)]
	public int  SelfWholeScore;
}

public class ReplyGetSongList : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int	nRet;
	[ProtoBuf(Index = 2)]
	public List<MusicDownloadInfo> musicList;
}

public class ReplyGetFreeModeSongList : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int	nRet;
	[ProtoBuf(Index = 2)]
	public List<FreeModeSongInfo> song_list;
}

/// <summary>
/// Both new balances come back with the unlock result.
/// </summary>
public class ReplyBuyUnlock : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int	nRet;
	[ProtoBuf(Index = 2)]
	public int	new_gold;
	[ProtoBuf(Index = 3)]
	public int	new_diamond;
}

/// <summary>
/// The semicolon after the closing brace is legal in C# and has no effect. Several classes below
/// end the same way.
/// </summary>
public class ReplyFavoriteOperation : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int	nRet;
};

/// <summary>
/// The items and their templates arrive as two separate lists. Nothing here pairs them by position.
/// </summary>
public class ReplyRareBptList : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public List<Item> item_list;
	[ProtoBuf(Index = 3)]
	public List<ItemTemplate> item_template_list;
	[ProtoBuf(Index = 4)]
	public AvatarInfo avatar_info;
	[ProtoBuf(Index = 5)]
	public int charm;
}

/// <summary>
/// Unlike ReplyRareBptList, this carries a single item and a single template beside the star info
/// list.
/// </summary>
public class ReplyAllPromoteInfo : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int  nRet;
	[ProtoBuf(Index = 2)]
	public List<ItemStarInfo>  item_star_info_list;
	[ProtoBuf(Index = 3)]
	public ItemTemplate  item_template;
	[ProtoBuf(Index = 4)]
	public Item  item;
	[ProtoBuf(Index = 5)]
	public int nCoupleLevel;
}

/// <summary>
/// Among the four promotion replies, only this one has is_max_rank_level and item_temp. charm is
/// present here and in the accelerate and finish replies, but not in ReplyPromoteStarLevel.
/// </summary>
public class ReplyPromoteBptLevel : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int	nRet;
	[ProtoBuf(Index = 2)]
	public Item	item;
	[ProtoBuf(Index = 3)]
	public AvatarInfo avatar_info;
	[ProtoBuf(Index = 4)]
	public int  game_money;
	[ProtoBuf(Index = 5)]
	public int  diamond;
	[ProtoBuf(Index = 6)]
	public int charm;
	[ProtoBuf(Index = 7)]
	public bool is_max_rank_level;
	[ProtoBuf(Index = 8)]
	public ItemTemplate item_temp;
}

/// <summary>
/// There is no charm field, unlike ReplyAccelPromoteStarLevel, which otherwise shares indices 1 to
/// 5 with it.
/// </summary>
public class ReplyPromoteStarLevel : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public Item item;
	[ProtoBuf(Index = 3)]
	public AvatarInfo avatar_info;
	[ProtoBuf(Index = 4)]
	public int  game_money;
	[ProtoBuf(Index = 5)]
	public int  diamond;
}

public class ReplyAccelPromoteStarLevel : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public Item item;
	[ProtoBuf(Index = 3)]
	public AvatarInfo avatar_info;
	[ProtoBuf(Index = 4)]
	public int  game_money;
	[ProtoBuf(Index = 5)]
	public int  diamond;
	[ProtoBuf(Index = 6)]
	public  int charm;
}

/// <summary>
/// Money fields are absent. Only the item, the avatar and charm come back.
/// </summary>
public class ReplyQuerryPromoteStarFinish : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public Item item;
	[ProtoBuf(Index = 3)]
	public AvatarInfo avatar_info;
	[ProtoBuf(Index = 4)]
	public int charm;
}

/// <summary>
/// The player list uses SocialPeopleInFate. boxInfo is a plain string with no note.
/// </summary>
public class ReplyGetRandomPlayerInfo : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public List<SocialPeopleInFate>  playerList;
	[ProtoBuf(Index = 3)]
	public string boxInfo;
}

/// <summary>
/// The nearby list uses a different element type, SocialPeopleAround, from the random player reply.
/// </summary>
public class ReplyGetNearbyPlayerInfo : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public List<SocialPeopleAround>  playerList;
}

/// <summary>
/// level is a float, while most numeric fields in this file are int. Weekly and all-time care and
/// charm values sit at indices 7, 8, 11 and 12.
/// </summary>
public class ReplyQuerryGiftsInfo : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public long playerID;
	[ProtoBuf(Index = 3)]
	public string name;
	[ProtoBuf(Index = 4)]
	public int gender;
	[ProtoBuf(Index = 5)]
	public float level;
	[ProtoBuf(Index = 6)]
	public int popularity;
	[ProtoBuf(Index = 7)]
	public int week_careValue;
	[ProtoBuf(Index = 8)]
	public int week_charmValue;
	[ProtoBuf(Index = 9)]
	public List<GiftItemInfo>  gifts_sended_list;
	[ProtoBuf(Index = 10)]
	public List<GiftItemInfo>  gifts_recved_list;
	[ProtoBuf(Index = 11)]
	public int all_careValue;
	[ProtoBuf(Index = 12)]
	public int all_charmValue;
}

/// <summary>
/// can_send is an int rather than a bool. The current count and can_send_count_max travel
/// separately.
/// </summary>
public class ReplyQuerryGiftsStoreData : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public int can_send;
	[ProtoBuf(Index = 3)]
	public int can_send_count;
	[ProtoBuf(Index = 4)]
	public List<GiftItemData>  gifts_data_list;
	[ProtoBuf(Index = 5)]
	public int  can_send_count_max;
}

/// <summary>
/// The weekly and all-time charm and care values appear again here under different names and
/// indices from ReplyQuerryGiftsInfo. For example, the all-time charm field is charmValue_all at 6
/// here but all_charmValue at 12 there.
/// </summary>
public class ReplySendGift : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int nRet;
	[ProtoBuf(Index = 2)]
	public int player_gold_count;
	[ProtoBuf(Index = 3)]
	public int player_diamond_count;
	[ProtoBuf(Index = 4)]
	public int week_charmValue;
	[ProtoBuf(Index = 5)]
	public int week_careValue;
	[ProtoBuf(Index = 6)]
	public int charmValue_all;
	[ProtoBuf(Index = 7)]
	public int careValue_all;
	[ProtoBuf(Index = 8)]
	public int can_send;
	[ProtoBuf(Index = 9)]
	public int real_add_lover_value;
	[ProtoBuf(Index = 10)]
	public int real_add_amity;
	[ProtoBuf(Index = 11)]
	public int cur_love_value;
	[ProtoBuf(Index = 12)]
	public int week_love_value;
	[ProtoBuf(Index = 13)]
	public int lover_level;
	[ProtoBuf(Index = 14)]
	public string love_level_desc;
	[ProtoBuf(Index = 15)]
	public int cur_amity;
	[ProtoBuf(Index = 16)]
	public int amity_level;
	[ProtoBuf(Index = 17)]
	public string amity_level_desc;
	[ProtoBuf(Index = 18)]
	public int charm_share_rate;
	[ProtoBuf(Index = 19)]
	public int next_love_level;
	[ProtoBuf(Index = 20)]
	public int next_level_charm_share_rate;
}

/// <summary>
/// Indices 3 to 5 match ReplyGetUserCardChallListMsg exactly. Only the list at index 2 differs in
/// element type.
/// </summary>
public class ReplyGetChaMsgListResult:ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						nRet;
	[ProtoBuf(Index = 2)]
	public List<WeekChaMsgInfo>		MsgListInfos;
	[ProtoBuf(Index = 3)]
	public bool						max_chall_time_expired;
	[ProtoBuf(Index = 4)]
	public int						max_chall_times;
	[ProtoBuf(Index = 5)]
	public int						gold_to_refresh;
}

/// <summary>
/// This has the same layout as ReplyChatGetNewMsg, a result code plus a list of ChatMessage.
/// </summary>
public class ReplyChatSendMsg : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						nRet;
	[ProtoBuf(Index = 2)]
	public List<ChatMessage>		new_messages;
}

public class ReplyChatGetNewMsg : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						nRet;
	[ProtoBuf(Index = 2)]
	public List<ChatMessage>		new_messages;
};


/// <summary>
/// Each RecentChatMessage wraps one ChatMessage as its last message. The contacts and challenge
/// lists are separate types.
/// </summary>
public class ReplyChatGetRecentMsg : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						nRet;
	[ProtoBuf(Index = 2)]
	public List<RecentChatMessage>		recent_messages;
	[ProtoBuf(Index = 3)]
	public List<SocialUserBriefInfo>	recent_contacts;	// 最近的联系人
	[ProtoBuf(Index = 4)]
	public List<SocialWeekChallengInfo>	recent_challs;		// 最近的周挑战
};


/// <summary>
/// There are no fields. The reply type alone marks the confirmation.
/// </summary>
public class ReplyChatConfirmMsg : ReplyMessage
{
};

/// <summary>
/// This shares indices 1, 3, 4 and 5 with ReplyGetChaMsgListResult but holds UserCardChallengeInfo
/// at index 2.
/// </summary>
public class ReplyGetUserCardChallListMsg : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						nRet;
	[ProtoBuf(Index = 2)]
	public List<UserCardChallengeInfo>		user_card_challenge_info;
	[ProtoBuf(Index = 3)]
	public bool						max_chall_time_expired;
	[ProtoBuf(Index = 4)]
	public int						max_chall_times;
	[ProtoBuf(Index = 5)]
	public int						gold_to_refresh;
}

/// <summary>
/// This derives from ServerPushMessage rather than ReplyMessage. It carries exactly one ChatMessage
/// instead of a list.
/// </summary>
public class ServerPushChatMessage : ServerPushMessage
{
	[ProtoBuf(Index = 1)]
	public ChatMessage msg;
};

public class ReplyBuyChallengeCount : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						nRet;
	[ProtoBuf(Index = 2)]
	public int						game_money;
};

public class ReplyGetSpecifiedPlayerAvatar : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						nRet;
	[ProtoBuf(Index = 2)]
	public AvatarInfo avatar;
};

/// <summary>
/// The two avatars are split by gender into indices 2 and 3.
/// </summary>
public class ReplyGetSpecifiedLoverAvatar : ReplyMessage
{
	[ProtoBuf(Index = 1)]
	public int						nRet;
	[ProtoBuf(Index = 2)]
	public AvatarInfo male_avatar_info;
	[ProtoBuf(Index = 3)]
	public AvatarInfo female_avatar_info;
};

/// <summary>
/// There is no base class. The record is embedded in chat replies, in the push message and in
/// RecentChatMessage. msg_id, from_accid and to_accid are all long.
/// </summary>
public class ChatMessage
{
	[ProtoBuf(Index = 1)]
	public long						msg_id;			// 消息唯一ID
	[ProtoBuf(Index = 2)]
	public long						from_accid;
	[ProtoBuf(Index = 3)]
	public long						to_accid;
	[ProtoBuf(Index = 4)]
	public string					text;
}

/// <summary>
/// There is no base class. It pairs a peer's account ID and nickname with that conversation's last
/// ChatMessage.
/// </summary>
public class RecentChatMessage
{
	[ProtoBuf(Index = 1)]
	public long						peer_accid;		// 聊天对象
	[ProtoBuf(Index = 2)]
	public string					peer_nick;
	[ProtoBuf(Index = 3)]
	public ChatMessage				last_message;
}
