using System;

using UnityEngine;
using System.Collections.Generic;

public class ActivityCenterModule : GameModule, IActivityCenter
{
    private ReplyGetDailyActivityInfosResultMsg mDailyActivityInfosResult;
    private MyActivityUIInfosResult mActivityInfosMsg = null;
    private MyDailyActUIInfosResult mDailyActInfosMsg = null;
    public override void UpdateModule()
    {
    }
        
    public MyActivityUIInfosResult MyActivityInfosMsg
    {
        get
        {
            return mActivityInfosMsg;
        }
        set
        {
        }
    }

    public MyDailyActUIInfosResult MyDailyActInfosMsg
    {
        get
        {
            return mDailyActInfosMsg;
        }
        set
        {
        }
    }
    //获取活动详细信息列表
    public void ChangeActivityInfosStatus(int activityId, ActivityStatusType statusType)
    {
    }
    public void GetAllActivityInfosList(OnRecvActivityInfosCallback callback, object param)
    {
    }

    private void OnRecvAllActivityInfos(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void GetActivityReward(int activity_id, OnRecvGetActivityRewardCallback callback, object param)
    {
    }

    private void OnRecvActivityReward(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
       
    }

    //日常
    public void GetAllDailyActInfosList(OnRecvDailyActInfosCallback callback, object param)
    {
    }

    private void OnRecvAllDailyActInfos(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void GetDailyActReward(int activity_id, OnRecvGetDailyActRewardCallback callback, object param)
    {

    }

    private void OnRecvDailyActReward(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
       
    }

    //daily activity

    public void RequestGetDailyActivityInfos(OnGetDailyActivityInfosCB cb)
    {
    }

    public ReplyGetDailyActivityInfosResultMsg GetDailyActivityInfos()
    {
        return mDailyActivityInfosResult;
    }

    private void OnGetDailyAcitivityInfosRec(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public void RequestGetDailyActivityReward(OnGetDailyActivityRewardCB cb, int activeValue)
    {
      
    }

    private void OnGetDailyActivityRewardRec(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }
}

public class CachInvitePartnerData
{
    ///< 缓存找好友的数据
    public int cur_page_id = -1;
    public int total_pages;
    public List<InvitePartnerCostInfo> invite_cd_cost = new List<InvitePartnerCostInfo>();    ///< 刷新次数
    public List<InvitePartnerCostInfo> invite_normal_cost = new List<InvitePartnerCostInfo>();    ///< 刷新次数
    public int invite_cd = 0;
}
public class CacheMainStageInfoData  /// 缓存 是否已经信息点领取过琴弦
{
    public List<MainStageDesc> stage_data = new List<MainStageDesc>();
    public int passedCount;
}

public partial class AdventureModule : GameModule, IAdventure
{
    private EnterGameBase mEnterGameClass = null;

    public EnterGameBase EnterGameClass
    {
        get
        {
            return mEnterGameClass;
        }
        set
        {
        }
    }

    private bool mSwitchStateDataLoaded = false;

    public bool SwitchStateDataLoaded
    {
        get
        {
            return mSwitchStateDataLoaded;
        }
        set
        {
        }
    }

    protected MainAdventureData mMainData = null;
    protected Dictionary<int, LimitedAdventureData> mLimitedDataDic = null;
    protected List<RewardInfo> mGiftRewardList = null;
    private CacheMainStageInfoData cacheMainStageInfoData = null;
    private long mPreCheckOrder = -1;
    private long mOrder = -1;
    private long mPreCheckChaFrdOrder = -1;
    private long mChaFrdOrder = -1;
    private long mPreCheckAcceptChaFrdOrder = -1;
    private long mAcceptChaFrdOrder = -1;
    private long mStartWorldMatchOrder = -1;

    private Dictionary<long, AvatarInfo> m_preCheckedAvatarInfoMap = new Dictionary<long, AvatarInfo>();
    private bool SuccessQurryAdv;
    private bool isFinishedAdv;
    private string curAdvName;

    #region GameModule

    public override void UpdateModule()
    {

    }
    #endregion

    public void SetSuccessQurryAdv(bool b) {
    }

    public bool IsSuccessQurryAdv()
    {
        return SuccessQurryAdv;
    }

    public MainAdventureData GetMainData()
    {
        return mMainData;
    }

    public LimitedAdventureData GetLimitedData(int advID)
    {
        return null;
    }

    public List<RewardInfo> GetRewardInfoList()
    {
        return mGiftRewardList;
    }

    public Dictionary<long, AvatarInfo> GetPreCheckedPartnerAvatarInfo()
    {
        return m_preCheckedAvatarInfoMap;
    }

    public CacheMainStageInfoData GetMainAdventureStageInfo()
    {
        return cacheMainStageInfoData;
    }

    public bool IsMainAdventureFinished()
    {
        return isFinishedAdv;
    }

    public static void ClearLoadingProgress(int cache)
    {
    }

    /* @anchor ShareToOne
     * @brief  分享给朋友
     */
    public void ShareToOne(msdk_share_content_to_server shareData, OnShareToOneCallback callback, object param)
    {
    }

    private void SharedToOne(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    /* @anchor UploadFile
     * @brief  上传文件
     */
    public void UploadFile(int offeset, int total, byte[] uploadFile, OnUploadFileCallback callback, object param)
    {
    }

    private void UploadFile(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    private List<MainStageDesc> RankInfos = null;
    private string cachedTips = "";
    private List<MobilePlayerInvitePartnerInfo> cachedList = null;
    private CachInvitePartnerData cachedInviteData = new CachInvitePartnerData();

    ///<summary>
    ///请求冒险信息（主线 副本 限时）
    ///</summary>
    public void RequestAdventureInfo(GameModeType type, bool saveSeeLimitAdvTime, OnAdventureDataLoaded callback, object param)
    {
    }

    ///<summary>
    ///回应冒险信息（主线 副本 限时）
    ///</summary>
    private void OnGetAdvInfo(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    ///<summary>
    ///请求主线信息数据
    ///</summary>
	private int curStageIndex = 0;
    public void RequestMainStageInfo(GameModeType type, int begin, int end, OnMainStageInfoLoaded callback)
    {
    }

    private void OnStageInfoGet(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    /// <summary>
    /// 刷新标识主线冒险进入按钮状态
    /// ret 一共8种情况 0 1 2 3 4 5 6 7 根据 stage 和 difficuly 解析情况
    /// stamina/money/diamonds如果为-1则不刷新
    /// </summary>
    private void StartAdventureUpdateCharInfo(int ret, int stamina, System.DateTime lastGrowthTime, int money, int diamonds, long staminaGrowTime)
    {
   
    }

    ///<summary>
    /// 请求是否可以开始冒险
    ///</summary>
    public void StartAdventurePreCheck(StartAdventureEnterGame adventureData, OnStartAdventureResult callback)
    {
    }

    private void OnPreCheckRecvGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void StartAdventurePreCheckWithOrder(long orderSequence, StartAdventureEnterGame adventureData, OnStartAdventureResult callback)
    {
    }

    private void OnStartAdventurePreCheckResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    ///<summary>
    /// 请求开始冒险
    ///</summary>
    public void StartAdventure(StartAdventureEnterGame adventureData, OnStartAdventureResult callback)
    {
    }

    private void OnRecvGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void StartAdventureWithOrder(long orderSequence, StartAdventureEnterGame adventureData, OnStartAdventureResult callback)
    {
    }

    private void OnStartAdventureResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    /// <summary>
    /// 游戏结束时上报服务器数据
    /// </summary>
    public void SendGameResult(GameResultReply callback, GameResultDataToServer data)
    {
    }

    private void OnGameResultReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    /// <summary>
    /// 返回跳关状态
    /// adv_ID 冒险无尽模式从副本传入（分副本模式），其他解析
    /// stageIndex 从副本传入
    /// </summary>
    public void SkipStage(GameModeType type, OnSkipStageResult callback, int advID, int stageIndex)
    {
    }

    private void FixSkipStageData(ReplySkipStageResult result)
    {
    }

    private void OnSkipStageReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    /// <summary>
    /// 重置活动
    /// adv_ID 副本重置从副本传入（分副本模式），其他解析
    /// </summary>
    public void ResetAdv(OnResetAdvResult callback, int advID)
    {
    }

    private void OnResetAdvReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }


    /// <summary>
    /// 宝箱添加
    /// adv_id参数 主线-1 副本-副本ID 限时活动-限时活动ID
    /// </summary>
    public void OpenAdvPacks(OnOpenAdvPacksCallback callback, int adv_id, int stage_id, GameModeType game_mode, long gift_mail_id)
    {

    }

    private void OnOpenAdvPacks(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public void OpenRankPacks(OnOpenAdvPacksCallback callback, GameModeType game_mode)
    {

    }

    private void OnOpenRankPacks(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    /* @anchor RequestChaFrdPreCheck
     * @brief 请求挑战好友预检查
     */
    private void RequestChaFrdUpdateCharInfo(int ret, long staminaGrowTime, int stamina)
    {
    }


    /*选曲改写部分开始*/
    public void RequestChaFrdSelectedSongPreCheck(RequestChaFrdEnterGame adventureData, ChaFrdSelectedSongResultReply callback)
    {
    }
    public void RequestChaFrdPreCheck(RequestChaFrdEnterGame adventureData, ChaFrdResultReply callback)
    {
    }


    private void OnPreCheckRecvChaFrdSelectedSongGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    private void OnPreCheckRecvChaFrdGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void RequestChaFrdPreCheckWithOrder(long orderSequence, RequestChaFrdEnterGame adventureData, ChaFrdResultReply callback)
    {
    }

    public void RequestChaFrdSelectedSongPreCheckWithOrder(long orderSequence, RequestChaFrdEnterGame adventureData, ChaFrdSelectedSongResultReply callback)
    {
    }

    private void OnRequestChaFrdSelectedSongPreCheckResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }


    private void OnRequestChaFrdPreCheckResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }



    // @brief 请求挑战好友
    public void RequestChaFrd(RequestChaFrdEnterGame adventureData, ChaFrdResultReply callback)
    {
    }

    private void OnRecvChaFrdGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void RequestChaFrdWithOrder(long orderSequence, RequestChaFrdEnterGame adventureData, ChaFrdResultReply callback)
    {
    }

    private void OnRequestChaFrdResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    /* @anchor RequestAcceptChaFrdPreCheck
     * @brief 请求接受挑战预检查*/
    public void RequestAcceptChaFrdPreCheck(RequestAcceptChaFrdEnterGame adventureData, AcceptChaFrdResultReply callback)
    {

    }


    private void OnPreCheckRecvAcceptChaFrdGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void RequestAcceptChaFrdPreCheckWithOrder(long orderSequence, RequestAcceptChaFrdEnterGame adventureData, AcceptChaFrdResultReply callback)
    {
    }

    private void OnRequestAcceptChaFrdPreCheckResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    // @brief 请求接受挑战好友
    public void RequestAcceptChaFrd(RequestAcceptChaFrdEnterGame adventureData, AcceptChaFrdResultReply callback)
    {
    }

    private void OnRecvAcceptChaFrdGetOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void RequestAcceptChaFrdWithOrder(long orderSequence, RequestAcceptChaFrdEnterGame adventureData, AcceptChaFrdResultReply callback)
    {
    }

    private void OnRequestAcceptChaFrdResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    #region world match

    public void RequestWorldMatchPairing(WorldMatchEnterGame adventureData, OnWorldMatchPairingResult pairingResultCallback)
    {
    }

    public void OnWorldMatchPairingResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }


    /* @anchor RequestStartWorldMatch
     * @brief  请求开始世界赛*/
    public void RequestStartWorldMatch(WorldMatchEnterGame adventureData, OnStartWorldMatchResult startWorldMatchResultCallback)
    {
    }

    private void OnRecvGetWorldMatchOrderSequence(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void StartWorldMatchWithOrder(long orderSequence, WorldMatchEnterGame adventureData, OnStartWorldMatchResult startWorldMatchResultCallback)
    {
    }

    private void OnStartWorldMatchResult(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    #endregion

    #region 点赞相关

    public void GetPreparePlayerList(int page_id, PlayerListGeted callback, object param)
    {
    }

    private void OnPlayerListGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void AddInvitePartner(long playerId, InvitePartnerAdded callback, object param)
    {
    }

    private void OnInvitePartnerAdded(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void DeleteInvitePartner(long playerId, InvitePartnerDeleted callback, object param)
    {
    }

    private void OnInvitePartnerDeleted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    #endregion

    #region 联机房间改写

    /* @anchor QueryEnterLobbyInfo
    * @brief 进入大厅时间*/
    public void QueryEnterLobbyInfo(int gameMode, EnterLobbyInfoCall callback, object param)
    {
    }

    private void OnEnterLobbyInfoGeted(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    #endregion


    public void SendTencentStartData(TencentGameStartData data)
    {
    }
    public void SendTencentEndData(TencentGameEndData data)
    {
    }

    #region set can challenge

    public void SetAcceptChallenge(bool isaccept, SetAcceptChallengeReplyed callback, object param)
    {
    }

    private void OnSetAcceptChallengeReplyed(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    #endregion

    #region relive
    public void SendGetReliveData(GetReliveDataReply callback)
    {
    }

    private void OnGetReliveDataReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

    public void SendPlayerRelive(PlayerReliveReply callback, int relive_count)
    {
    }

    private void OnPlayerReliveReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }
    #endregion

    #region PacksInfo
    public void GetPacksInfo(GetPacksInfoReply callback, int game_mode, int adv_id)
    {
    }

    private void FixPacksInfo(ReplyGetPacksInfo result)
    {
    }

    private void OnGetPacksInfo(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }
    #endregion

    public void SendUsedItem(List<InGameEffectData> used_items_list)
    {
    }

    private void OnSendUsedItemReply(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
    }

}

public class StartAdventureEnterGame : EnterGameBase
{
    static BtnClickCallBack cb = delegate(object par)
    {

        Game.TEMP_CHALLENGE_CAHE = 1;
        Game.Instance.ResourceLoader.EnableBackgroundLoader(Game.TEMP_CHALLENGE_CAHE == 1);
    };

    public GameModeType type;
    public List<int> start_items = new List<int>();
    public List<long> partners;
    public List<StartAdventureCostInfo> cost_list;
    public int request_id = 0;
    public int oldStamina;
    public int oldMoney;
    public int oldDiamonds;
    public long oldStaminaGrowTime;
    public int stage_index;
    public int adventure_id;       ///< 架构修改 1.9 需要添加副本id作为参数，其他模式
    static BtnClickCallBack failCb = delegate(object par)
    {
        AdventureModule.ClearLoadingProgress(Game.TEMP_CHALLENGE_CAHE);
        Game.Instance.ResourceLoader.EnableBackgroundLoader(Game.TEMP_CHALLENGE_CAHE == 1);
    };

    public StartAdventureEnterGame()
	{
    }

    private bool LoadingDoneLock = false;
    public override void EnterGame()
    {
    }


    //进游戏要执行的逻辑
    public void OnStartAdvResult(int ret, StartAdventureEnterGame adventureData, Dictionary<long, AvatarInfo> invitePartnerAvatarInfoList)
    {
    }
    // 退出回来 重新设置 timer
    public override void OnExitBack()
    {

    }
}

public class RequestChaFrdEnterGame : EnterGameBase
{
    public long rivalId = -1;
    public int difficulty = -1;
    public object param = null;
    public long request_id = 0;
    public string songName = "UxuUI5Dj5Es3Xkr9hY61RMP1eJZ8P3PF0ryOqbjakXIk5Eh6e8neTI9NRMASdoL3";
    public int oldStamina;
    public long oldStaminaGrowTime;
    public int song_id;
    public List<long> partners;
    public override void EnterGame()
    {
    }
    private bool LoadingDoneLock = false;

    //进游戏要执行的逻辑
    public void OnStartAdvResult(ChallengeType type, int nRet, int songId, string songName,
        PlayerInfo rivalInfo, int newStamina, BaseUtil.time_t lastRecover,
        RequestChaFrdEnterGame adventureData)
    {
    }

    public override void OnExitBack()
    {

    }
}

public class RequestAcceptChaFrdEnterGame : EnterGameBase
{
    static BtnClickCallBack cb = delegate(object par)
    {

        Game.TEMP_CHALLENGE_CAHE = 1;
        Game.Instance.ResourceLoader.EnableBackgroundLoader(Game.TEMP_CHALLENGE_CAHE == 1);
    };
    public long rivalId = 0;
    public int difficulty = -1;
    public object param = null;
    public int request_id = 0;
    private bool LoadingDoneLock = false;
    public override void EnterGame()
    {
    }


    //进游戏要执行的逻辑
    public void OnStartAdvResult(ChallengeType type, int nRet, int songId,
        PlayerInfo rivalInfo, byte[] buffer,
        int difficulty, string song_name, RequestAcceptChaFrdEnterGame adventureData)
    {
    }

    public override void OnExitBack()
    {

    }
}

public class WorldMatchEnterGame : EnterGameBase
{
    static BtnClickCallBack failCb = delegate(object par)
    {
        AdventureModule.ClearLoadingProgress(Game.TEMP_CHALLENGE_CAHE);
        Game.Instance.ResourceLoader.EnableBackgroundLoader(Game.TEMP_CHALLENGE_CAHE == 1);
    };

    public int difficulty;
    public int RewardType;
    public List<long> partners;

    public override void EnterGame()
    {
    }
    private bool LoadingDoneLock = false;

    public void OnStartWorldMatchResult(int nRet, ReplyStartWorldMatchResult result)
    {
    }

    public override void OnExitBack()
    {

    }

}

public delegate void BtnClickCallBack(object param);

public enum ChallengeType
{
}
