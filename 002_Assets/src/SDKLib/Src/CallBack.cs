/*
 * Defines the shared enums and callback delegate types that the rest of the program uses for
 * in-game effects, sounds, item ranks, lobby windows, login bonus states, login and logout codes,
 * server result codes, SDK message ids and mail types. Nothing here runs on its own. The numbers
 * matter: some enums take implicit values counted up from zero, and others pin every member to an
 * explicit number. Each delegate fixes the signature a callback must match, and many of them end
 * in an untyped object param.
 */
using UnityEngine;

/// <summary>
/// Completion signature for an icon load, which gets the resource string, the resulting Texture, a
/// success flag and an object param. Targets that need a specific type must cast param.
/// </summary>
public delegate void IconGetCallback(string res, Texture tex, bool is_suc, object param);

/// <summary>
/// Members have implicit values, so RandomItem is 0, FixItem is 1 and Cloth is 2.
/// </summary>
public enum InGameEffectSource
{
    RandomItem,
    FixItem,
    Cloth
}

/// <summary>
/// Values are implicit and sequential, so the empty member is 0 and is also
/// default(InGameEffectType). Counting down, MissLoseBloodReduceX is 13. Inserting a member
/// anywhere but the end renumbers every later member, which changes the value any numeric
/// comparison or stored number would see.
/// </summary>
public enum InGameEffectType
{
    InGameEffectTypeEmpty,

    SongScoreIncrease,
    NoteResultMissToGreat,
    NoteResultGreatToPerfect,

    UpGradeRank,

    BelowXHpFullBlood,
    MissNotReduceBlood,
    RoundExpIncrease,
    GoldIncrease,

    ComboScoreIncrease,
    GreatScoreIncrease,
    PerfectScoreIncrease,
    RoleCharmIncrease,
	MissLoseBloodReduceX,
}

/// <summary>
/// Implicit numbering from Miss = 0 to FeverTime = 8. For example, Start_321 is 4.
/// </summary>
public enum InGameSoundEffect
{
    Miss,
    LongPressing,
    Slipping,
    Short,
    Start_321,
    Pause_321,
    AllCombo,
    Accomplished,
    FeverTime,
}

/// <summary>
/// ICT_Invalid is 0, the default of the enum type, so a field of this type that was never assigned
/// reads as ICT_Invalid.
/// </summary>
public enum InviteCostType
{
    ICT_Invalid,
    ICT_Free,
    ICT_GameCoin,
    ICT_Diamond,
}

/// <summary>
/// List is fully qualified here because this file imports only UnityEngine.
/// </summary>
public delegate void InviteFriendLoginCallback(CallCenter.ResultType resultType, int errorCode, System.Collections.Generic.List<FriendLoginBonusInfo> bonusInfo, bool isLastPage, int remainReceiveTimes, object param);
public delegate void InviteOnlineCallback(CallCenter.ResultType resultType, ReplyInviteFriendLogin result);

public delegate void InvitePartnerAdded(int nRet, object param);
public delegate void InvitePartnerDeleted(int nRet, object param);

/// <summary>
/// Every member has an explicit value. The lettered ranks run from D = 101 up to SSS = 107, while R
/// is 120, so a numeric comparison ranks R above SSS. default(ItemRank) is 0, which matches no
/// member.
/// </summary>
public enum ItemRank
{
    R = 120,

        //item rank as required
        D = 101,
    C = 102,
    B = 103,   //we call it N
    A = 104,
    S = 105,
    SS = 106,
    SSS = 107,
}

public delegate void LevelBaseInfoLoadOver(LevelBaseInfo info);
/// <summary>
/// WWW is Unity's legacy web request class, and the finished request is handed to the target along
/// with param.
/// </summary>
public delegate void LoadCallback(WWW www, object param);

public enum LobbySubWindow
{
    Lobby,
    Challenge,
    FriendLoginBonus,
}


public enum LoginBonusReceiveStatus
{
    Received,
    CanReceiveToday,
    CanReceiveFuture,
}


public delegate void LoginResultCallback(CallCenter.ResultType res, ReplyMessage msg);


/// <summary>
/// Zero means the login passed. No member has the value 3, so casting 3 to this enum yields an
/// unnamed value whose ToString is "3".
/// </summary>
public enum MOBILE_LOGIN_ERROR
{
    MOBILE_LOGIN_OK = 0,				// 验证通过
    MOBILE_LOGIN_MSDK_ERROR = 1,   	// msdk验证失败
    MOBILE_LOGIN_SESSION_ERROR = 2,	// session 验证失败
    MOBILE_LOGIN_SIGNATURE_ERROR = 4,  // 签名错误
    MOBILE_LOGIN_PLATFORM_ERROR = 5,	// 平台错误
    MOBILE_LOGIN_SERVER_ERROR = 6,	// 服务器异常
    MOBILE_LOGIN_KICK_PLAYER = 7,		// 要求重登录
    MOBILE_LOGIN_PLAYER_LOGOUT = 8,	// 玩家要求登出
    MOBILE_LOGIN_PLAYER_ERROR_STATUS = 9,  // 错误状态
    MOBILE_LOGIN_OTHER_DEVICE_LOGIN = 10,		// 别的设备登录了
    MOBILE_LOGIN_SERVER_LIMIT = 11,    // 服务器人数爆满
    MOBILE_LOGIN_EMPTY_OPENID = 12,	// openid为空
    MOBILE_LOGIN_LOW_VERSION = 13,	// 版本过低

    MOBILE_LOGIN_SERVER_CLOSING = 14,	// 服务器即将关闭
    MOBILE_LOGIN_SERVER_MAINTAIN = 15,	// 服务器正在维护
    MOBILE_LOGIN_BE_BANNED = 16,	// 账号已被封

    MOBILE_LOGIN_MAX_REGISTER_COUNT = 17, // 同一uin注册的账号数超过上限

    MOBILE_LOGIN_LOGIN_RESERVE = 18,	
    MOBILE_LOGIN_MSDK_ERROR_RESERVE = 19,
    MOBILE_LOGIN_PLATFORM_RESERVE = 20,
    MOBILE_LOGIN_SESSION_ERROR_RESERVE = 21,
    MOBILE_LOGIN_LOW_VERSION_RESERVE = 22,
    MOBILE_LOGIN_NEW_SERVER = 23,
}

/// <summary>
/// With no access modifier this enum is internal, so it cannot appear in the signature of any
/// public member of a public type.
/// </summary>
enum MOBILE_LOGOUT_ERROR
{
    MOBILE_LOGOUT_NOERROR = 0,		// 没错误掉线
    MOBILE_USER_LOGOUT = 1,			// 客户端主动退出
    MOBILE_TIMEOUT = 2,				// 玩家超时强制退出
    MOBILE_MULTI_LGOIN = 3,			// 多地登录
    MOBILE_SERVER_KICK = 4,			// 服务器踢所有人下线
    MOBILE_NOT_LOGIN = 5,
    MOBILE_SERVER_LIMIT = 6,		// 服务器人数爆满
    MOBILE_RELOGIN = 7,				// 重新登录
    MOBILE_EMPTY_OPENID = 8,		// 空openid
    MOBILE_SHUTDOWN_KICK = 9,  //server kick 
}

/// <summary>
/// Values are explicit and grouped by feature range: challenges around 200, shop at 700, items at
/// 1000, contacts at 1200, lovers at 1400. Because C# accepts two members with the same value, a
/// new code must be checked against the whole list, including entries declared away from their
/// numeric neighbours.
/// </summary>
public enum MOBILE_SERVER_RESULT
{
    MOBILE_SUCCESS = 0,					// 成功
    MOBILE_FAILED = 1,					// 失败
    MOBILE_PERSIST_ERROR = 2,			// 数据库操作失败
    MOBILE_ERROR_NULL_OBJECT = 3, 		// 对象为NULL
    MOBILE_ERROR_INVITE_COST = 6,		// 邀请消费不符
    MOBILE_ERROR_INVITE_LIMIT = 7,      // 邀请数量过多
    MOBILE_ERROR_HAVE_NOT_GAME = 90,      // 没有在游戏界面

    MOBILE_ERROR_NOT_ENOUGH_HP = 100,      // 生命值不足
    MOBILE_ERROR_GAME_DATA_ERROR = 101,      // 玩游戏数据校验失败
    MOBILE_ERROR_PLAYER_CLOSED_SEND_HEART = 102,  // 关闭赠送心功能
    MOBILE_ERROR_PLAYER_NOT_FRIEND = 103, // 对方不是他的好友
    MOBILE_ERROR_SENDHEART_COOLDOWN = 104, // 赠送心计时冷却中
    MOBILE_ERROR_NOT_ENOUGH_MONEY = 105, // 金币不足
    MOBILE_ERROR_NOT_ENOUGH_DIAMOND = 106, // 钻石不足
    MOBILE_ERROR_GAME_PROP_ERROR = 110, // 道具使用问题
    MOBILE_ERROR_NOT_ENOUGH_PROP = 111, // 道具不足
    MOBILE_ERROR_RELIVE_COUNT_LIMIT = 112, // 复活达到上限
    MOBILE_ERROR_ALREADT_TAKE_LOGIN_BONUS = 113, // 已经领取过此奖励
    MOBILE_ERROR_RESET_ADV_LIMIT = 114, // 达到复活限制
    MOBILE_ERROR_RESET_ADV_LACK_MONEY = 115, // 钞票不够
    MOBILE_ERROR_RESET_ADV_TIME_OUT = 116, // 超时处理
    MOBILE_ERROR_SKIP_STAGE_TOO_FAR	= 120, //外星人！不能跳关那么多	
    MOBILE_ERROR_SKIP_STAGE_THE_END = 121, //已经是最后一关了	
    MOBILE_ERROR_SKIP_STAGE_ALREADY = 122, //已经跳过了请重试	
    MOBILE_ERROR_PACKS_DATA         = 125, //礼包数据校验失败	
    MOBILE_ERROR_CANT_GET_PACKS     = 126, //没有合适的礼包可领取	
    MOBILE_ERROR_WEEKLY_CHALLENGE_UPDATE = 131, // 时间显示出错, 请重开关卡
    MOBILE_ERROR_WEEKLY_CHALLENGE_STAGE = 132, // 校验失败，已退回关卡重开
    MOBILE_ERROR_TARGET_IS_SELF = 150, // 不可以对自己进行操作
    MOBILE_ERROR_CONTACT_CHALLENGE_TODAY_DONE = 200, //今日已经挑战过
    MOBILE_ERROR_CHALLENGE_WAITING_FRIEND = 201, 	// 等待好友完成挑战，暂时不能开始
    MOBILE_ERROR_CHALLENGE_SONGDIFF_ERROR = 202, // 挑战曲目难度与服务器记录不符
    MOBILE_ERROR_CHALLENGE_ERROR_GAME = 203, 	// 双方游戏数据异常
    MOBILE_ERROR_CONTACT_CHALLENGE_OVERDUE = 204, // 挑战过期
    MOBILE_ERROR_HAVENOT_CONTACT_CHALLENGE = 205, // 没有这个游戏
    MOBILE_ERROR_CHALLENGE_TIMEOUT = 206, // 挑战结果校验未通过
    MOBILE_ERROR_ALREADY_TAKE_REWARD = 207, // 已经领取过奖励
    MOBILE_ERROR_HAVENOT_REWARD	= 208,// 没有可领取的奖励
    MOBILE_ERROR_CANT_TAKE_REWARD = 209, // 当前未满足领取条件
    MOBILE_ERROR_PLAYER_CLOSED_CHALLENGE = 210,//关闭收到的挑战通知
    MOBILE_ERROR_PLAYER_SAVE_BUFFER_ERROR = 211, // 客户端没有存储self与回放数据，无法保证公平性

    /////////// 秀恩爱 ///////
    MOBILE_ERROR_HAVENOT_ENOUGH_FRIENDSHIPPOINT = 212,//友情点不足	
    MOBILE_ERROR_HAVENOT_OPEN_FRIENDSHIP_RAFFLE = 214,//未开通新礼物抽奖功能（送礼物加友情点）20160124
    MOBILE_ERROR_HAVENOT_OPEN_MONEY_RAFFLE = 215,  //未开通金券抽奖	
    MOBILE_ERROR_HAVENOT_OPEN_DIAMOND_RAFFLE = 216,  //未开通钻石抽奖	
    MOBILE_ERROR_HAVENOT_RAFFLE_COUNT = 217, //抽奖次数不够用啦
    MOBILE_ERROR_HAVENOT_OPEN_WCSCORE_RAFFLE = 219,  //未开通世界大赛积分抽奖（原本的积分抽奖，现在更名，统称）	

    //////wushuangzuanyi
    MOBILE_ERROR_FREE_RAFFLE_CD     = 320,// 距离上次免费抽奖不足24小时	
    MOBILE_ERROR_SCRAP_EXCHANGE_ERROR_ID = 321,	//商品ID错误	
    MOBILE_ERROR_NOT_ENOUGH_SCRAP    = 322,	//碎片不足	
    MOBILE_ERROR_PERMANENT_CLOTH    = 323,	//已有此服装，奖励转化为碎片	

    //超过体力上限
    MOBILE_ERROR_MAX_HP             = 108,  //体力已达上限

    //列表大赛
    MOBILE_ERROR_HAS_OVER_EVERYDAYCHA_TIMES = 221,  // 世界大赛每日挑战已经达到上限

    /// <summary>
    /// Likewise numerically 107, below MAX_HP despite being declared after it.
    /// </summary>
    MOBILE_ERROR_NOT_ENOUGH_WORLD_CHALLENGE_SCORE = 107, // 世界大赛分数不够

    MOBILE_ERROR_WORLD_CHALLENGE_ARENA_ID_ERROR = 260, //世界大赛关卡Id不符合规则（关卡Id range(1,95)）
    MOBILE_ERROR_WORLD_CHALLENGE_DIFFICULTY_ERROR = 261, //世界大赛关卡难度非法
    MOBILE_ERROR_WORLD_CHALLENGE_MATCHING = 262, //在匹配队列中
    MOBILE_ERROR_WORLD_CHALLENGE_MATCH_TIMEOUT = 263, //匹配超时（30s匹配不到人超时）
    MOBILE_ERROR_WORLD_CHALLENGE_HAVENOT_MATCHED = 264, // 上传成绩时，还没有匹配到对手
    MOBILE_ERROR_WORLD_CHALLENGE_WAITING_RIVAL = 265,//  等待好友完成（逻辑上可能不需要）
    MOBILE_ERROR_WORLD_CHALLENGE_TIMEOUT = 266,// 匹配后5分钟，另一方还没有上传成绩，超时终止。

    //好友邀请
    MOBILE_ERROR_ALREADY_TAKE_FRIEND_BONUS = 300,
    MOBILE_ERROR_ALREADY_INVITE_FRIEND_LOGIN = 301,
    MOBILE_ERROR_FRIEND_ALREADY_LOGIN = 302,
    MOBILE_ERROR_TAKE_FRIEND_BONUS_LIMIT = 303,

    MOBILE_ERROR_ACTIVITY_NO_ACTIVITY = 400,
    MOBILE_ERROR_ACTIVITY_STATUS_CANOT_RECIVE = 401,
    MOBILE_ERROR_ACTIVITY_STATUS_HAS_RECIVED = 402,

    MOBILE_ERROR_DAILY_ACTIVITY_HAS_RECIVED = 413, // 已经领取过本日活跃度了
    MOBILE_ERROR_DAILY_ACTIVITY_NOT_ENOUGH_VALUE = 414, // 领取活跃度不足
    MOBILE_ERROR_DAILY_ACTIVITY_NOT_REWARD = 415, // 领取的活跃度奖励不存在
    MOBILE_ERROR_DAILY_ACTIVITY_REWARD_HAS_REFRESH = 416, // 活跃度奖励已刷新，请重试

    //道具错误
    MOBILE_ERROR_INVALID_PROP_ID = 500, // 使用的道具不存在
    MOBILE_ERROR_INVALID_RANDOM_PROP = 501, // 使用的随机道具不存在
    MOBILE_ERROR_INVALID_RANDOM_EFFECT = 502, // 随机出的效果不存在

    //商店错误
    MOBILE_ERROR_SHOP_UNKNOW			= 700,		//未知错误
    MOBILE_ERROR_SHOP_NOCHANGE			= 701,		//balance结果不变，通知客户端刷新
    MOBILE_ERROR_SHOP_NOPAGE			= 702,		//limit, 找不到page
    MOBILE_ERROR_SHOP_NOSHELF			= 703,		//limit, 找不到shelf
    MOBILE_ERROR_SHOP_NOTAG				= 704,		//limit, 找不到tag
    MOBILE_ERROR_SHOP_BALANCE_TOOFAST	= 705,		//balance超过60秒并且无变化，通知客户端刷新
    MOBILE_ERROR_SHOP_COMM_ERROR		= 706,		//登陆米大师login错误
    MOBILE_ERROR_SHOP_PRICE_ERROR		= 707,		//购买Shop价格跟服务器价格不一致	
    MOBILE_ERROR_SHOP_OFFSHELF			= 708,		//商品下架，通知客户端刷新
    MOBILE_ERROR_SHOP_SEX_ERROR			= 709,		//玩家性别禁买	
    MOBILE_ERROR_SHOP_PRICE_MISMATCH    = 712,      //上报价格与服务器不一致

    MOBILE_ERROR_SHOP_DURATION_ERROR = 713,      //替换了默认协议	 1007773 contact.proto
    MOBILE_ERROR_SHOP_INVALID_SHOPPING_ORDER = 714, //购买单无效（前端用服务器返回单，后端校验）

    // 留言板错误
    MOBILE_ERROR_MEMO_WRONG_CONTENT_LENGTH = 800,		// 发送留言错误的长度
    MOBILE_ERROR_MEMO_TOO_CONTINUOUS_MSG   = 801,		// 发送太频繁
    //钻石对战
    MOBILE_ERROR_DIAMOND_FAIL               = 902,      //兑换失败，生成订单出问题
    MOBILE_ERROR_DIAMOND_TOKEN_EXPIRE       = 903,      //订单过期，无效订单

    //歌词解锁，升级错误
    MOBILE_ERROR_ITEM_MAX_LEVEL              = 1000, // 已经达到最高等级了
    MOBILE_ERROR_ITEM_MAX_STAR               = 1001,  //已经达到最高星级了
    MOBILE_ERROR_ITEM_EXPIRE_ITEM_CANNOT_LEVELUP = 1002, //超时的换装道具无法升级
    MOBILE_ERROR_ITEM_BREAKING_NOW           = 1003, //已在突破状态中，无法再走突破接口
    MOBILE_ERROR_ITEM_NOT_BREAKING_NOW       = 1004,//不在突破状态中，无法结一个不存在的账
    MOBILE_ERROR_ITEM_ERROR_DST_LEVEL        = 1005,  //升级目标degree不合法
    MOBILE_ERROR_ITEM_NOT_RARE_DRESS         = 1006,  //不是稀有道具
    MOBILE_ERROR_ITEM_NOT_MAX_STAR_LEVEL     = 1007,    //不是最高星级

    //后端数据需要刷新
    MOBILE_ERROR_NEED_REFRESH               = 1100,  //后端数据需要刷新

    //?SNS错误
    MOBILE_CONTACT_REQUEST_ALREADY_FRIEND = 1200,	// 添加好友时对方已经是想要添加的好友了
    MOBILE_CONTACT_RESPONSE_ALREADY_FRIEND = 1201, // 添加成功后对方已经是friend列表里面的好友了
    MOBILE_CONTACT_RESPONSE_SELF_MAX_FRIEND = 1202, // 添加好友成功后我方好友数量达到上限
    MOBILE_CONTACT_RESPONSE_PEER_MAX_FRIEND = 1203, // 添加好友成功后对方好友数量达到上限
    MOBILE_CONTACT_RESPONSE_NOT_EXIST = 1204, // 添加好友时对方已经不存在了，即已经删号
    MOBILE_CONTACT_REQUEST_MAX_FRIEND = 1205, // 发起好友申请时好友数量已经达到上限
    MOBILE_CONTACT_DELETE_NOT_FRIEND = 1206, // 已经不是好友了，不能删除了
    MOBILE_CONTACT_BUY_CONTACT_NUM_MAX = 1207, // 已经达到拓展栏位数的最大量

    MOBILE_CONTACT_REQUEST_ALREADY_DARLING = 1208, // 发起好友申请时对方已经是情侣
    MOBILE_CONTACT_RESPONSE_ALREADY_DARLING = 1209, // 接受好友申请对方已是情侣
    MOBILE_CONTACT_REQUEST_DARLING_NOT_FRIEND = 1210, // 请求好友未被邀请人接受时成为情侣时候
    MOBILE_CONTACT_DELETE_NOT_DARLING = 1211,
    MOBILE_CONTACT_DARLING_SAME_SEX = 1212, // 结情缘申请时，发现对方是同性
    MOBILE_CONTACT_RESPONSE_DARLING_NOT_FRIEND = 1213, // 有人申请成为情侣，但是他不在我的好友列表中.
    MOBILE_CONTACT_DELETE_FRIEND_IS_DARLING = 1214, // 删除好友时发现对方是情侣，需要先删除情侣关系


    MOBILE_CHAT_NOT_FRIEND = 1300, // 私聊时选择的人不是好友
    MOBILE_CHAT_CANNOT_CHAT = 1301, // 对方不接收聊天信息内容

    //情侣相关
    MOBILE_LOVER_REQUEST_NOT_DARLING = 1400,		// 结婚时发现对方不是伴侣
    MOBILE_LOVER_REQUEST_BE_REQUESTED_BY_TARGET = 1402,	// 发起情侣邀请时目标发起了另外的情侣邀请，确保只有一组情侣邀请
    MOBILE_LOVER_RESPONSE_REQUEST_CANCLED = 1404,	// 情侣拒绝，通知请求方
    MOBILE_LOVER_ENTER_NO_SUCH_SESSION = 1405,		// 情侣求婚成功界面，但是会话已经被删除了
    MOBILE_LOVER_PREPARE_NO_RING = 1406,	// 求婚时没有选择情侣戒指尝试领取戒指
    MOBILE_LOVER_START_NO_RING = 1407,	// 举行婚礼没有情侣戒指
    MOBILE_LOVER_START_NOT_PREPARED = 1408,	// 步骤混乱导致婚礼不在就绪状态
    MOBILE_LOVER_REQEUST_ALREADY_CREATED = 1409,// 已经创建过订单了
    MOBILE_LOVER_REQUEST_EXIST_LOVER = 1410,	// 求婚者已经有配偶
    MOBILE_LOVER_RESPONSE_EXIST_LOVER = 1411,	// 回复请求者时发现已经有配偶了
    MOBILE_LOVER_RESPONSE_ALREADY_CREATED = 1412,// 已经创建了情侣关系但是请求方仍然请求
    MOBILE_LOVER_RESPONSE_ALREADY_ACCEPTED = 1413,	// 求婚已经响应过了
    MOBILE_LOVER_DIVORCE_IN_PROTECT_TIME = 1414,	// 离婚保护期内，不准解离
    MOBILE_LOVER_RESPONSE_NOT_DARLING = 1415,	// 答应结情缘时发现对方不是情人
    MOBILE_LOVER_START_NOT_ENTERED = 1416,  //wedding没有订单，没有进入
    MOBILE_RINGBUY_FAULT = 1417,     //求婚戒指购买异常
    MOBILE_RINGBUY_NOTEXIST = 1418,   //请求的求婚戒指信息不存在
    MOBILE_RINGSHOP_NODATA = 1419,    //求婚商店没有任何数据
    MOBILE_LOVER_REQUEST_ALREADY_ACCEPTED = 1420,//求婚已经响应
    LOVER_RELATION_NOT_EXIST = 1421, //情侣关系不存在

    //喇叭相关
    MOBILE_TRUMPET_NO_TRUMPET = 1500,//喇叭不足
}

/// <summary>
/// Implicit values run from MET_EXPIRE = 0 to MET_UNKOWN = 3.
/// </summary>
public enum MSDK_ERROR_TYPE
{
    MET_EXPIRE,//accesstoken，refreshtoken过期
    MET_PERMISSION,//权限不足，业务方提示用户重试
    MET_BUSY,//当前重复请求量太大,需要打点观察并做对应的相应
    MET_UNKOWN,
}

/// <summary>
/// Internal by default, with implicit values 0 to 3. The semicolon after the closing brace is legal
/// and has no effect.
/// </summary>
enum MagicLampInfoType
{
    SBDT_System,     //系统信息
    SBDT_Raffle,     //抽奖
    SBDT_ScoreRaffle, //高级抽奖
    SBDT_BigHorn,      //大喇叭
};

/// <summary>
/// Each reply id is its request id plus one. For example, RequestQueryBalance 3009 pairs with
/// RequestQueryBalanceReply 3010. New pairs that follow the pattern would start at 3013.
/// </summary>
public enum MSDKMessageDef
{
    RequestProfile = 3003,       //获取用户信息
    RequestProfileReply = 3004,    //获取用户信息响应

    RequestQueryFriends = 3005,    //查询游戏好友信息
    RequestQueryFriendsReply = 3006, //查询游戏好友信息响应

    RequestShareToOneFriend = 3007, //分享信息给某个特定好友
    RequestShareToOneFriendReply = 3008, //分享信息给某个特定好友响应

    RequestQueryBalance = 3009, //查询用户账户
    RequestQueryBalanceReply = 3010, //查询用户账户响应

    RequestUploadFile = 3011, //上传文件到CDN
    RequestUploadFileReply = 3012, //上传文件到CDN响应
};

public delegate void MagicShowBigHornMessage(ServerPushTrumpetBroadcast msg);

/// <summary>
/// Numbering starts at 1, so the enum default 0 matches no mail type.
/// </summary>
public enum MailType
{
    MAILTYPE_FRIEND_OLD = 1, //旧数据
    MAILTYPE_SYSTEM = 2,//系统推送
    MAILTYPE_FRIEND_POINT = 3,//赠送友情点
    MAILTYPE_NOTICE = 4, //公告
    MAILTYPE_CONTACT = 5,//社交请求邮件
}

/// <summary>
/// Receives a success flag, the md5 string and param.
/// </summary>
public delegate void Md5VerificationResult(bool suc, string md5, object param);

/// <summary>
/// Has no members. LevelBaseInfoLoadOver passes an instance of it to its target.
/// </summary>
public class LevelBaseInfo
{
}
