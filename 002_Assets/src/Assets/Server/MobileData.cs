/*
 * Declares the message bodies that the game client and its server exchange. Clients fill and send
 * RequestMessage subclasses, ReplyMessage subclasses come back, and one ServerPushMessage subclass
 * carries server-to-client trumpet broadcasts. Plain data classes sit inside these messages. None
 * of the classes has behaviour: every declared field carries a ProtoBuf attribute whose Index is
 * unique within its class. Most replies put an int nRet at Index 1 ahead of their payload. Several
 * features split a pre-check request from the real request, and the shared fields keep matching
 * indices. Requests with no fields are told apart by their class alone.
 */
using UnityEngine;
using System.Collections.Generic;
using BaseUtil;
using SimpleJson;

#region 送星挑战

/// <summary>
/// Reply for the star-gifting challenge. avatar_index and avatar describe a single avatar beside
/// the ranked rows in rank_datas, and lover_female_avt is a separate list of AvatarInfo.
/// </summary>
public class ReplyGetNewRankInfo : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public int avatar_index;
    [ProtoBuf(Index = 3)]
    public AvatarInfo avatar;
    [ProtoBuf(Index = 4)]
    public List<UnifiedRankData> rank_datas;
    [ProtoBuf(Index = 5)]
    public List<AvatarInfo> lover_female_avt;
}

#endregion 送星挑战

#region 进场动画提示请求

/// <summary>
/// The wedding replies here and in the next region follow the same shape: an nRet status at Index
/// 1, then one wedding object. Entering returns a WeddingInfo rather than only a state.
/// </summary>
public class ReplyQurryWeddingInfo : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public WeddingState state;
}

#endregion 进场动画提示请求

#region 进入婚礼

public class ReplyEnterWedding : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public WeddingInfo info;
}

#endregion 进入婚礼

#region 设置准备状态

/// <summary>
/// The reply carries the resulting ready flag next to the status code, so the client does not have
/// to rely on the value it sent.
/// </summary>
public class ReplySetPrepare : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public bool ready;
}

#endregion 设置准备状态

#region 获取戒指商城信息

/// <summary>
/// Each RingItemData entry carries its own currency_type and price, so one list can mix gold-priced
/// and diamond-priced rings.
/// </summary>
public class ReplyGetRingShopInfo : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public List<RingItemData> ring_items; //玩家还未购买的戒指品类显示
}

#endregion 获取戒指商城信息

#region 购买戒指物品

/// <summary>
/// The buy reply does not echo the purchased item. Instead it returns the player's gold and diamond
/// counts at Index 2 and 3.
/// </summary>
public class ReplyBuyRingItem : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public int GameMoney; //玩家金币
    [ProtoBuf(Index = 3)]
    public int Diamond; //玩家钻石
}

#endregion 购买戒指物品

#region request marriage

/// <summary>
/// Reply_Marriage and Reply_ResponseMarriage share one layout: nRet, then a 64-bit session_id. The
/// proposal reply and the response reply therefore carry the same kind of session number.
/// </summary>
public class Reply_Marriage : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;

    [ProtoBuf(Index = 2)]
    public long session_id;
}

#endregion request marriage

#region response marriage

public class Reply_ResponseMarriage : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;

    [ProtoBuf(Index = 2)]
    public long session_id;
}

#endregion response marriage

#region request divorce

/// <summary>
/// Divorce, like cancelling a wedding, answers with nothing but the status code.
/// </summary>
public class Reply_Divorce : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
}

#endregion request divorce

#region 举办婚礼

public class ReplyStartWedding : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public MobileMarriageRecord marriage_record;
}

#endregion 举办婚礼

#region 婚典隐藏

/// <summary>
/// Besides the status, hiding the wedding returns a hide_marriage_time timestamp, a resource count
/// in currentResourceNum and a price type in hide_marriage_price_type.
/// </summary>
public class ReplySetHideMarriage : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public time_t hide_marriage_time;
    [ProtoBuf(Index = 3)]
    public int currentResourceNum;
    [ProtoBuf(Index = 4)]
    public int hide_marriage_price_type;
}

#endregion 婚典隐藏

#region 取消婚典

public class ReplyCancelWedding : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
}

#endregion 取消婚典

#region 修改恋爱留言

/// <summary>
/// The note text comes back beside the status, so the client can show the stored note instead of
/// its own draft.
/// </summary>
public class ReplyModifyLoveNote : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public string text;
}

#endregion 修改恋爱留言

#region 用户使用小喇叭消息

/// <summary>
/// ReplyTrumpetReply and ReplySendTrumpetReply have identical fields and indices, so code that
/// reads trumpet_cout works the same for either.
/// </summary>
public class ReplyTrumpetReply : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public int trumpet_cout;
}

#endregion 用户使用小喇叭消息

#region 用户使用小喇叭消息

public class ReplySendTrumpetReply : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public int trumpet_cout;
}

#endregion 用户使用小喇叭消息

#region 服务器到客户端的小喇叭消息广播通知

/// <summary>
/// Unlike the replies, this derives from ServerPushMessage and has no status field. Its single
/// TrumpetBroadcastContent is the same type that ReplyFetchLockScreenTrumpet returns as a list.
/// </summary>
public class ServerPushTrumpetBroadcast : ServerPushMessage {
    [ProtoBuf(Index = 1)]
    public TrumpetBroadcastContent msg;
}

#endregion

#region ReplyGetSystemNoticeReply

public class ReplyGetSystemNoticeReply : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public List<TheMagicLampInfo> lampInfoList;
}

#endregion ReplyGetSystemNoticeReply

#region 获取系统通知

public class ReplyFetchLockScreenTrumpet : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public int nRet;
    [ProtoBuf(Index = 2)]
    public List<TrumpetBroadcastContent> trumpet_list;
}

#endregion 获取系统通知

/// <summary>
/// In the echo test pair, the request sends a type, a reply_length and a message. ReplyTestEcho
/// answers with only a message string at Index 1 and has no nRet.
/// </summary>
public class RequestTestEcho : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int type;

    [ProtoBuf(Index = 2)]
    public int reply_length;

    [ProtoBuf(Index = 3)]
    public string message;
}

public class ReplyTestEcho : ReplyMessage {
    [ProtoBuf(Index = 1)]
    public string message;
}

// 用户信息值
public class MobileCharInfo {
    /// <summary>
    /// Full character snapshot. Money, hp, last recovery time, diamond and hpRecoverSpeed also
    /// appear in TopBarInfo under other names and indices: m_money is Index 1 there, while
    /// game_money is Index 3 here. Copying between the two must go field by field.
    /// </summary>
    [ProtoBuf(Index = 1)]
    public string nick;
    [ProtoBuf(Index = 2)]
    public AvatarInfo avt;
    [ProtoBuf(Index = 3)]
    public int game_money;
    [ProtoBuf(Index = 4)]
    public int hp;
    [ProtoBuf(Index = 5)]
    public time_t last_recover;
    [ProtoBuf(Index = 6)]
    public int diamond;
    [ProtoBuf(Index = 7)]
    public int Charm;
    [ProtoBuf(Index = 8)]
    public int profile_sex;
    [ProtoBuf(Index = 9)]
    public string profile_pic_sm; // 小头像URL
    [ProtoBuf(Index = 10)]
    public string profile_pic_bg; // 大头像URL
    /// <summary>
    /// accid is a 64-bit account id. The requests below refer to players by long ids such as
    /// rivalID, FriendAccid and peer_accid.
    /// </summary>
    [ProtoBuf(Index = 11)]
    public long accid;
    [ProtoBuf(Index = 12)]
    public int hpRecoverSpeed;
    [ProtoBuf(Index = 13)]
    public int friendship_point;
    [ProtoBuf(Index = 14)]
    public int level; // 人物等级
    [ProtoBuf(Index = 15)]
    public int clothRank;
    [ProtoBuf(Index = 16)]
    public int worldMatchScore; //综合积分
}

// 用户头像条信息
public class TopBarInfo {
    [ProtoBuf(Index = 1)]
    public int m_money;
    [ProtoBuf(Index = 2)]
    public int m_hp;
    [ProtoBuf(Index = 3)]
    public time_t m_lastRecover;
    [ProtoBuf(Index = 4)]
    public int m_diamond;
    [ProtoBuf(Index = 5)]
    public int hpRecoverSpeed;
}

//好友挑战信息
public class FriendChallengeInfo {
    [ProtoBuf(Index = 1)]
    public int m_chaFrdsMsgnum; //待挑战信件
    [ProtoBuf(Index = 2)]
    public int m_frdBonusMsgnum; //好友印章
    [ProtoBuf(Index = 3)]
    public int m_frdLotteryMsgnum; //友情奖池
    [ProtoBuf(Index = 4)]
    public int m_daylySongId; //今日好友推荐歌曲
    [ProtoBuf(Index = 5)]
    public time_t m_remainRefreshSong; //歌曲倒计时刷新
    [ProtoBuf(Index = 6)]
    public string m_daylySongName; //今日好友推荐歌曲名
    [ProtoBuf(Index = 7)]
    public int m_mailCounts; //未读邮件数量
    [ProtoBuf(Index = 8)]
    public int m_newNotices; //新公告
    [ProtoBuf(Index = 9)]
    public string m_nationalShowTips; //全国巡演Tips
    [ProtoBuf(Index = 10)]
    public int CurrentStageId; //当前挑战的关卡
}

#region 用户登陆

/// <summary>
/// Login sends MSDK auth info, client info, a session number, a device string, server_cfg_md5, fps
/// and internet_type. EventMobileRelogin reuses only login_info and session, and session moves from
/// Index 3 here to Index 2 there.
/// </summary>
public class EventMobileLogin : RequestMessage {
    [ProtoBuf(Index = 1)]
    public MSDK.MSDKAuthInfo login_info;
    [ProtoBuf(Index = 2)]
    public ClientInfo client_info;
    [ProtoBuf(Index = 3)]
    public long session;
    [ProtoBuf(Index = 4)]
    public string device_info;
    [ProtoBuf(Index = 5)]
    public string server_cfg_md5;
    [ProtoBuf(Index = 6)]
    public int fps;
    [ProtoBuf(Index = 7)]
    public int internet_type;
}

#endregion 用户登陆

#region 获取用户TOKEN

public class RequestRefreshToken : RequestMessage {
    [ProtoBuf(Index = 1)]
    public MSDK.MSDKTokenInfo wxAccessToken;
    [ProtoBuf(Index = 2)]
    public MSDK.MSDKTokenInfo wxRefreshToken;
}

#endregion 获取用户TOKEN

#region 用户重登录

public class EventMobileRelogin : RequestMessage {
    [ProtoBuf(Index = 1)]
    public MSDK.MSDKAuthInfo login_info;
    [ProtoBuf(Index = 2)]
    public long session;
}

#endregion 用户重登录

#region 用户角色登陆

/// <summary>
/// Has no fields, like several requests here; the class type alone says what is asked.
/// </summary>
public class RequestMobileRoleLogin : RequestMessage {
}

#endregion 用户角色登陆

#region 用户获角色详细信息

public class GetRoleInfoMsg : RequestMessage {
}

#endregion 用户获角色详细信息

#region 创建角色

/// <summary>
/// The only choice sent when creating a role is sex, as an int.
/// </summary>
public class CreateRoleMsg : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int sex;
}

#endregion 创建角色

#region 用户获角色Topbar信息

public class GetTopbarInfoMsg : RequestMessage {
}

#endregion 用户获角色Topbar信息

#region RankMessage

/// <summary>
/// One row of a player ranking. Ranking is the position and Score the value ranked on, while
/// IsAcceptHeart and NextSendHeartTime carry heart-sending state for that player.
/// </summary>
public class MobileRankInfo {
    [ProtoBuf(Index = 1)]
    public string PlayerName;
    [ProtoBuf(Index = 2)]
    public int PlayerSex;
    [ProtoBuf(Index = 3)]
    public string HeadImage;
    [ProtoBuf(Index = 4)]
    public int Score;
    [ProtoBuf(Index = 5)]
    public bool IsAcceptHeart;
    [ProtoBuf(Index = 6)]
    public time_t NextSendHeartTime;
    [ProtoBuf(Index = 7)]
    public long PlayerID; //玩家的账号id
    [ProtoBuf(Index = 8)]
    public int Ranking; //玩家的排名
};

public class RequestGetPlayerRank : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int RankType; //1.实时排行榜 2.月榜 3.周榜
    [ProtoBuf(Index = 2)]
    public int CountPerPage; //玩家每页显示多少
    [ProtoBuf(Index = 3)]
    public int gameMode;
}

/// <summary>
/// Narrows a board to one song by stageIndex and difficulty, on top of the RankType and gameMode
/// that the player rank request also sends.
/// </summary>
public class RequestGetMusicRank : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int RankType; //1.实时排行榜 2.月榜 3.周榜
    [ProtoBuf(Index = 2)]
    public int stageIndex;
    [ProtoBuf(Index = 3)]
    public int difficulty;
    [ProtoBuf(Index = 4)]
    public int gameMode;
    [ProtoBuf(Index = 5)]
    public int is_week_rank; //是否是查询上周排行数据
};

/// <summary>
/// Asks for a window of positions, BeginRank to EndRank, for one RankType and GameModuleType,
/// instead of the page size that RequestGetPlayerRank sends.
/// </summary>
public class RequestGetRankInfo : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int RankType;
    [ProtoBuf(Index = 2)]
    public int BeginRank;
    [ProtoBuf(Index = 3)]
    public int EndRank;
    [ProtoBuf(Index = 4)]
    public int GameModuleType;
}

public class RequestGetAdvStageRank : RequestMessage{
    [ProtoBuf(Index = 1)]
    public int GameModuleType;
}

#endregion RankMessage

#region 获取冒险信息

/// <summary>
/// Stage info is fetched as an index window, BeginIndex to EndIndex, for one GameModeType.
/// RequestGetFriendLoginBonusInfo pages the same way.
/// </summary>
public class RequestGetMainAdventureStageInfo : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int BeginIndex;
    [ProtoBuf(Index = 2)]
    public int EndIndex;
    [ProtoBuf(Index = 3)]
    public int GameModeType;
}

#endregion 获取冒险信息

#region 开始冒险

/// <summary>
/// The pre-check and the start request share Items, GameMode and partners at Index 1 to 3, so the
/// checked values can be sent again unchanged. The start request adds cost_list, request_id,
/// stage_index and adventure_id at Index 4 to 7.
/// </summary>
public class RequestStartAdventurePreCheck : RequestMessage {
    [ProtoBuf(Index = 1)]
    public List<int> Items;

    [ProtoBuf(Index = 2)]
    public int GameMode;

    [ProtoBuf(Index = 3)]
    public List<long> partners;
}

public class RequestStartAdventure : RequestMessage {
    [ProtoBuf(Index = 1)]
    public List<int> Items;

    [ProtoBuf(Index = 2)]
    public int GameMode;

    [ProtoBuf(Index = 3)]
    public List<long> partners;

    [ProtoBuf(Index = 4)]
    public List<StartAdventureCostInfo> cost_list; //选择扣除准备有限品的资源类型

    /// <summary>
    /// request_id is an int here, while the friend-challenge requests below declare it long.
    /// </summary>
    [ProtoBuf(Index = 5)]
    public int request_id;

    [ProtoBuf(Index = 6)]
    public int stage_index; //开始关卡索引
    [ProtoBuf(Index = 7)]
    public int adventure_id; //开始的冒险类型
}

#endregion 开始冒险

#region 玩游戏的的相关的接口

// 用于记分牌的结果
public class RequestSendGameResult : RequestMessage {
    /// <summary>
    /// Each result request wraps one DataToServer object. This one wraps GameResultDataToServer.
    /// The next two wrap ChallengeGameResultDataToServer and WorldVSResultDataToServer, and
    /// RespondChallengeResultDataToServer is used when answering a challenge.
    /// </summary>
    [ProtoBuf(Index = 1)]
    public GameResultDataToServer Result;
}

public class RequestSendChallengeGameResult : RequestMessage {
    [ProtoBuf(Index = 1)]
    public ChallengeGameResultDataToServer result;
}

public class RequestSendWorldVSResult : RequestMessage {
    [ProtoBuf(Index = 1)]
    public WorldVSResultDataToServer result;
}

#endregion 玩游戏的的相关的接口

#region 挑战好友（玩法二）

//挑战好友预检
public class RequestChaFrdPreCheckMsg : RequestMessage {
    /// <summary>
    /// In the friend-challenge flow, this pre-check sends rivalID, difficulty and request_id at
    /// Index 1 to 3. The selected-song pre-check inserts song_id at Index 2, pushing difficulty and
    /// request_id to 3 and 4, and adds partnerList at 5. RequestChaFrdMsg keeps that five-field
    /// layout and spells the song field songId.
    /// </summary>
    [ProtoBuf(Index = 1)]
    public long rivalID; //要挑战的玩家的AccID
    [ProtoBuf(Index = 2)]
    public int difficulty; //要挑战的歌曲的难度
    /// <summary>
    /// For example, challenging through stamp request 42 sends 42 here, while a bonus challenge
    /// sends -1. The signed long holds both.
    /// </summary>
    [ProtoBuf(Index = 3)]
    public long request_id; //要挑战的盖章请求id，-1则bouns类型
}

//在预检通过后先发这个数据给服务器，目前旧包兼容，非必选
public class RequestChaFrdSelectedSongPreCheckMsg : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long rivalID; //要挑战的玩家的AccID
    [ProtoBuf(Index = 2)]
    public int song_id; //要挑战的歌曲的id
    [ProtoBuf(Index = 3)]
    public int difficulty; //要挑战的歌曲的难度
    [ProtoBuf(Index = 4)]
    public long request_id; //要挑战的盖章请求id，-1则bouns类型
    [ProtoBuf(Index = 5)]
    public List<long> partnerList; //本地选择的暖场上伴
}

//进入挑战，连接战斗服务器
public class RequestChaFrdMsg : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long rivalID;
    [ProtoBuf(Index = 2)]
    public int songId;
    [ProtoBuf(Index = 3)]
    public int difficulty;
    [ProtoBuf(Index = 4)]
    public long request_id;
    [ProtoBuf(Index = 5)]
    public List<long> partnerList; //本地选择的暖场上伴
}

//接受挑战好友预检
public class RequestAcceptChaFrdPreCheckMsg : RequestMessage {
    /// <summary>
    /// Accepting repeats the two-step shape, with identical fields in the pre-check and the real
    /// request. request_id is an int here but a long in the issuing requests, so copying a value
    /// across needs an explicit cast.
    /// </summary>
    [ProtoBuf(Index = 1)]
    public long rivalID;
    [ProtoBuf(Index = 2)]
    public int request_id;
}

//接受挑战
public class RequestAcceptChaFrdMsg : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long rivalID;
    [ProtoBuf(Index = 2)]
    public int request_id;
}

#endregion 挑战好友（玩法二）

#region 回复好友挑战

//回复挑战结果
public class RequestSendRespondChallengeResult : RequestMessage {
    [ProtoBuf(Index = 1)]
    public RespondChallengeResultDataToServer result;
}

//设置自动接受挑战
public class RequestSetAcceptChallenge : RequestMessage {
    /// <summary>
    /// One bool switches automatic acceptance of challenges. RequestSetAcceptHeartFlag does the
    /// same for hearts.
    /// </summary>
    [ProtoBuf(Index = 1)]
    public bool accept_challenge; // true 允许挑战
}

#endregion 回复好友挑战

#region 获取通告包信息

/// <summary>
/// Adventure packs are opened by a gift mail id, while rank packs are keyed only by GameMode.
/// </summary>
public class RequestOpenAdvPacks : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long gift_mail_id;
}

public class RequestOpenRankPacks : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int GameMode;
}

#endregion 获取通告包信息

#region 获取冒险、称号信息

/// <summary>
/// The mode value 3 agrees with the game_mode list on RequestGetPacksInfo, where 3 is also the
/// adult mode. saveSeeLimitAdvTime travels in the same request.
/// </summary>
public class RequestGetAdvInfo : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int gameModeType; //3.成人模式
    [ProtoBuf(Index = 2)]
    public bool saveSeeLimitAdvTime;
};

#endregion 获取冒险、称号信息

#region 跳过关卡

/// <summary>
/// The stage to skip is named by both the adventure id and the stage index, together with the mode.
/// </summary>
public class RequestSkipStage : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int AdvID;
    [ProtoBuf(Index = 2)]
    public int StageIndex;
    [ProtoBuf(Index = 3)]
    public int GameMode;
};

#endregion 跳过关卡

#region 重置冒险

public class RequestResetAdv : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int AdvID;
};

#endregion 重置冒险

#region 丢有个爱心

public class RequestSendHeart : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long FriendAccid;
}

#endregion 丢有个爱心

#region 设置收不收爱心的Flag

public class RequestSetAcceptHeartFlag : RequestMessage {
    [ProtoBuf(Index = 1)]
    public bool AcceptHeart;
}

#endregion 设置收不收爱心的Flag

#region 获取好友名片信息

public class RequestGetContactCardInfo : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long friendId;
}

#endregion 获取好友名片信息

public class RequestChangeSign : RequestMessage {
    [ProtoBuf(Index = 1)]
    public string sign;
}

#region 得到个人的聊天信息

public class RequestGetPlayerChat : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long PlayerId; //消息对方的id
}

#endregion

#region 发送消息

/// <summary>
/// The body holds only the peer id and the text; the sender is not part of it.
/// </summary>
public class RequestSendMiniMessage : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long playerId; //对方的ID
    [ProtoBuf(Index = 2)]
    public string msg; //消息内容
}

#endregion

#region 是否需要显示上周排行榜奖励领取

public class RequestQueryNeedShowLastWeekRank : RequestMessage {
}

#endregion

#region 得到武器列表

/// <summary>
/// Commodity and bag list requests share the layout pageIndex then tagType at Index 1 and 2, so
/// paging code can fill either one.
/// </summary>
public class RequestGetCommodityList : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int pageIndex;
    [ProtoBuf(Index = 2)]
    public int tagType;
}

#endregion

#region 得到背包道具和武器列表

public class RequestGetBagItemList : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int pageIndex;
    [ProtoBuf(Index = 2)]
    public int tagType; //为负数时返回所有道具，晨噗正数反之
}

#endregion

#region 得到背包道具回收价信息

public class RequestGetBagItemPriceInfo : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int item_id;
}

#endregion

#region 购买商品

/// <summary>
/// Param holds the purchase parameters; Cart and ShoppingOrder are still sent beside it at Index 2
/// and 3.
/// </summary>
public class RequestPurchase : RequestMessage {
    [ProtoBuf(Index = 1)]
    public PurchaseParam Param;
    [ProtoBuf(Index = 2)]
    public ShopCart Cart; //为了出逻辑bug而保留
    [ProtoBuf(Index = 3)]
    public long ShoppingOrder; //为了出逻辑bug而保留
}

#endregion 购买商品

#region 请求后台初始化的数据

public class RequestInitAvatarInfo : RequestMessage {
}

#endregion 请求后台初始化的数据

#region 好友登录获赠奖励信息

/// <summary>
/// Login-bonus entries are requested as an index window. Inviting and claiming then address a
/// single friend by long FriendId.
/// </summary>
public class RequestGetFriendLoginBonusInfo : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int BeginIndex;
    [ProtoBuf(Index = 2)]
    public int EndIndex;
}

public class RequestInviteFriendLogin : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long FriendId;
}

public class RequestInviteFriendPlayGame : RequestMessage {
}

public class RequestReceiveFriendLoginBonus : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long FriendId;
}

#endregion 好友登录获赠奖励信息

#region 联系人功能

#region 好友添加

/// <summary>
/// Adding a friend is a request and response pair keyed by account id. The asker sends peer_accid
/// with a text, the receiver answers with from_accid and accept, and both carry
/// contact_member_type.
/// </summary>
public class RequestAddFriendRequest : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long peer_accid; //要添加的好友账号ID
    [ProtoBuf(Index = 2)]
    public string text; //要添加的好友的申请理由
    [ProtoBuf(Index = 3)]
    public int contact_member_type; //联系人类型
}

public class RequestAddFriendResponse : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long from_accid; //发起要添加你为好友申请的账号ID
    [ProtoBuf(Index = 2)]
    public bool accept; //是否同意
    [ProtoBuf(Index = 3)]
    public int contact_member_type; //联系人类型
}

#endregion 好友添加

#region 删除好友

public class Request_DelFriend : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long peer_accid;
    [ProtoBuf(Index = 2)]
    public int contact_member_type; //联系人类型
}

#endregion 删除好友

#region 好友名单

/// <summary>
/// Contacts are fetched in slices by from and count, and filtered by the sex and contact_type codes
/// given on those fields.
/// </summary>
public class Request_GetContacts : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int from;
    [ProtoBuf(Index = 2)]
    public int count;

    [ProtoBuf(Index = 3)]
    public int sex; //0.全部 1.男 2.女

    [ProtoBuf(Index = 4)]
    public int contact_type; //0.好友 1.偶像
}

//购买联系人数量
public class Request_BuyContactNum : RequestMessage {
}

#endregion 好友名单

#region 请求添加好友预检

public class RequestAddFriendRequestPreCheck : RequestMessage {
}

#endregion 请求添加好友预检

#region 获取添加好友请求

public class RequestContactGetRequest : RequestMessage {
}

#endregion 获取添加好友请求

#endregion 联系人功能

#region 得到物品装备的情况（以@符相隔的称号字符串）

/// <summary>
/// Each ItemEquipParam in ParamList is one equip change, so several can go in one request.
/// </summary>
public class RequestItemEquip : RequestMessage {
    [ProtoBuf(Index = 1)]
    public List<ItemEquipParam> ParamList;
}

#endregion

#region 击败好友的玩法

//得到所有被击败好友信
public class RequestMyChallengeMsgList : RequestMessage {
}

//接受挑战,开始挑战战斗初始化
public class RequestAcceptChallenge : RequestMessage {
    /// <summary>
    /// Both challenge-letter requests name the letter by a long ChallengeMsgId. One starts the
    /// fight; the other only marks the letter read.
    /// </summary>
    [ProtoBuf(Index = 1)]
    public long ChallengeMsgId;
}

//该挑战消息已经读过,把标志改成已读
public class RequestReadChallengeMsg : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long ChallengeMsgId;
}

#endregion 击败好友的玩法

#region 星座

//抽取一个新的星座类型
public class RequestGetAstrologyTypeStateList : RequestMessage {
}

//获取好友度星座开奖信息
public class RequestGetFriendShipRewardList : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int DrawType; //1,好友度星座抽奖，2.全好感度
}

//领取一个好友度星座
public class RequestDrawFriendShipBonus : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int DrawCount;

    [ProtoBuf(Index = 2)]
    public int DrawType; //1.全好感度好友度 2.全好感度全星座 3.全好感度碎片
}

//获取星座开奖信息
public class RequestGetAstroloyTypeList : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int DrawType; //1，好友度星座抽奖，2.全好感度
}

//领取一个好友度星座
public class RequestDrawNewAstroloyTypeList : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int DrawType;
}

//已经拥有的星座的碎片数量
public class RequestGetAstrologyFragmentList : RequestMessage {
}

//碎片兑换一个星座，index是物品ID
public class RequestConvertAstrologyFragment : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int index;
}

#endregion 星座

#region 监测奖励功能

/// <summary>
/// One account's statistics row. ReplyFetchDataMsg returns these rows in a Dictionary keyed by int.
/// </summary>
public class OpenAccStats {
    [ProtoBuf(Index = 1)]
    public string open_id;

    [ProtoBuf(Index = 2)]
    public long acc_id;

    [ProtoBuf(Index = 3)]
    public long last_char_id;

    [ProtoBuf(Index = 4)]
    public time_t create_time;

    [ProtoBuf(Index = 5)]
    public time_t last_login_time;

    [ProtoBuf(Index = 6)]
    public int level;
}

public class RequestFetchDataMsg : RequestMessage {
    /// <summary>
    /// These fields use Index 2012 and 2013 rather than counting from 1, and the reply's map sits
    /// at Index 99. These are the numbers the attribute records, so leave them untouched when
    /// editing the fields.
    /// </summary>
    [ProtoBuf(Index = 2012)]
    public int begin;

    [ProtoBuf(Index = 2013)]
    public int end;
}

public class ReplyFetchDataMsg : ReplyMessage {
    [ProtoBuf(Index = 99)]
    public Dictionary<int, OpenAccStats> data;
}

#endregion

#region 试用道具

public class RequestGetPropsInfo : RequestMessage {
}

public class RequestBuyProp : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int PropId;
}

public class RequestBuyRandomProp : RequestMessage {
}


/// <summary>
/// The Sell list requests carry no fields. Each matching buy request sends one SellPropInfo, so an
/// entry taken from a list can be passed back as it is.
/// </summary>
public class RequestGetSellStaminaPropList : RequestMessage {
}

public class RequestGetSellGoldPropList : RequestMessage {
}

public class RequestGetSellWorldMatchScoreList : RequestMessage {
}

public class RequestGetSellBigHornScoreList : RequestMessage {
}

public class RequestBuyWorldMatchScore : RequestMessage {
    [ProtoBuf(Index = 1)]
    public SellPropInfo info;
}

public class RequestBuyBigHorn : RequestMessage {
    [ProtoBuf(Index = 1)]
    public SellPropInfo info;
}

public class RequestBuySellGoldProp : RequestMessage {
    [ProtoBuf(Index = 1)]
    public SellPropInfo info;
}

public class RequestBuySellStaminaProp : RequestMessage {
    [ProtoBuf(Index = 1)]
    public SellPropInfo info;
}

#endregion

#region 邀请友伴

/// <summary>
/// Partners are listed by page_id and added or removed by long account id.
/// </summary>
public class RequestQueryInvitePartner : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int page_id;
}

public class RequestAddInvitePartner : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long accid;
}

public class RequestDelInvitePartner : RequestMessage {
    [ProtoBuf(Index = 1)]
    public long accid;
}

#endregion

#region 进入大厅页面

public class RequestEnterLobbyInfo : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int gameMode;
}

#endregion

public class RequestGetBulletin : RequestMessage {
}

#region 复活道具

public class RequestGetReliveData : RequestMessage {
}

public class RequestPlayerRelive : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int relive_count; //添加一个需要的复活数
}

#endregion

public class RequestGetPacksInfo : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int game_mode; //1：新手冒险 2：名曲排位 3：成人模式 4：世界排名
    [ProtoBuf(Index = 2)]
    public int adv_id;
}

#region 玩家特效道具

public class RequestSendUsedItems : RequestMessage {
    [ProtoBuf(Index = 1)]
    public List<InGameEffectData> UsedEffectItems; //需要使用的特效道具列表
}

#endregion

#region 登陆奖励

public class RequestGetContinuousLoginBonus : RequestMessage {
}

public class RequestReceiveLoginBonus : RequestMessage {
}

#endregion

#region Newest Mini Message

public class RequestNearbyPlayerList : RequestMessage {
}

public class RequestMiniMsgList : RequestMessage {
}

public class RequestUnreadMsgNum : RequestMessage {
}

public class RequestClearMiniMsg : RequestMessage {
}

#endregion

#region Mail

public class RequestGetAllMailsMsg : RequestMessage {
    /// <summary>
    /// 申请的邮件类别，0，显示所有邮件，1,2,3(MAIL_TYPE_INVALID = -1, MAIL_TYPE_MIN = 0,MAIL_TYPE_NORMAL = 0,MAIL_TYPE_CHAFRD = 1,MAIL_TYPE_PRIZE = 2,MAIL_TYPE_SYSTEM = 3,MAIL_TYPE_ALL = 4,MAIL_TYPE_MAX = 5 //)
    /// </summary>
    [ProtoBuf(Index = 1)]
    public int mail_type;

    [ProtoBuf(Index = 2)]
    public bool load_gift; //是否强制查询礼物数据
}

#endregion

#region 全局推送活动话题数据

public class RequestGetActivityNoticesMsg : RequestMessage {
}

#endregion

#region 领取奖品邮件

/// <summary>
/// mail_type 1 and 2 here match MAIL_TYPE_CHAFRD and MAIL_TYPE_PRIZE in RequestGetAllMailsMsg's
/// list. mail_ids lets several mails of that one type be claimed in one request.
/// </summary>
public class RequestGetMailRewardMsg : RequestMessage {
    [ProtoBuf(Index = 1)]
    public int mail_type; //1.好友挑战奖励 2.奖品

    [ProtoBuf(Index = 2)]
    public List<long> mail_ids; //领取xxx_type的id的邮件信息
}

#endregion

#region 日常活动信息

public class RequestGetDailyActivityInfosMsg : RequestMessage {
}

#endregion

/// <summary>
/// One row of rank_datas in ReplyGetNewRankInfo. When activity_sheet_type is not 1, sPartnerName,
/// sPartnerAvatar and lPartnerID describe the partner, next to the player's own sName, sAvatar and
/// lPlayerID.
/// </summary>
public class UnifiedRankData
{
    [ProtoBuf(Index = 1)]
    public string sName;
    [ProtoBuf(Index = 2)]
    public string sPartnerName;         // 情侣榜：伴侣的名字
    [ProtoBuf(Index = 3)]
    public int activity_sheet_type;     // 1: 个人榜 其他: 情侣榜
    [ProtoBuf(Index = 4)]
    public int nLevel;
    [ProtoBuf(Index = 5)]
    public int nRank;
    [ProtoBuf(Index = 6)]
    public string sAvatar;              // 头像地址
    [ProtoBuf(Index = 7)]
    public string sPartnerAvatar;
    [ProtoBuf(Index = 8)]
    public int nScore;                  // 该榜的分值
    [ProtoBuf(Index = 9)]
    public long lPlayerID;
    [ProtoBuf(Index = 10)]
    public long lPartnerID;
    [ProtoBuf(Index = 11)]
    public int nSex;
}

public enum WeddingState
{
}

public class WeddingInfo
{
}

/// <summary>
/// For example, currency_type 1 with price 500 is a ring costing 500 gold, while price 0 marks a
/// free ring whatever the currency.
/// </summary>
public class RingItemData
{
    [ProtoBuf(Index = 1)]
    public int item_id;
    [ProtoBuf(Index = 2)]
    public string name;
    [ProtoBuf(Index = 3)]
    public int currency_type;           // 1 金币 2 钻石
    [ProtoBuf(Index = 4)]
    public int price;                   // 0: 免费
    [ProtoBuf(Index = 5)]
    public string icon;                 // 戒指图片
}

public class MobileMarriageRecord
{
}

/// <summary>
/// accid and nick both travel with the text, so a broadcast can be shown without another lookup.
/// create_time stamps the message as a time_t.
/// </summary>
public class TrumpetBroadcastContent
{
    [ProtoBuf(Index = 1)]
    public long accid;          // 发喇叭的人
    [ProtoBuf(Index = 2)]
    public string nick;
    [ProtoBuf(Index = 3)]
    public string text;
    [ProtoBuf(Index = 4)]
    public time_t create_time;
}
