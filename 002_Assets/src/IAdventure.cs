using UnityEngine;
using System.Collections.Generic;




/// <summary>
/// 增加在线奖励，第二版活动，对话框关闭
/// </summary>
/// <param name="now"></param>
/// <param name="time"></param>
public delegate void OnActionStageMainSceneWindowClosed(long now, long time);

/// <summary>
/// 逃脱检查
/// </summary>
/// <param name="now"></param>
/// <param name="time"></param>
public delegate void OnFallOffPrevCheckResult(int now, int time);




/// <summary>
/// 魅力值更新
/// </summary>
public delegate void OnCharmValueArrivedCallback(int second);

/// <summary>
/// 挑战好友预检的回调
/// </summary>
/// <param name="resultData"></param>
public delegate void ChaFrdResultReply(OperationResultData_ForUI resultData);

/// <summary>
/// 回应挑战的预检回调
/// </summary>
/// <param name="resultData"></param>
public delegate void AcceptChaFrdResultReply(OperationResultData_ForUI resultData);




/// <summary>
/// 获取复活数据的回调
/// </summary>
public delegate void GetReliveDataReply(ReliveData relive_data);

/// <summary>
/// 获取酒箱信息的回调
/// </summary>
public delegate void GetPacksInfoReply(CallCenter.ResultType result, int nRet, int stage_id, int packs_distance, CumulativeRankData rank_data, object param);

/// <summary>
/// Adventure, challenge and match requests. Results reach the caller through the callback passed
/// in, while a few getters return data directly.
/// </summary>
public interface IAdventure
{
    EnterGameBase EnterGameClass { get; set; }

    bool SwitchStateDataLoaded { get; set; }

    /// <summary>
    /// 获取主线数据
    /// </summary>
    /// <returns></returns>
    MainAdventureData GetMainData();

    /// <summary>
    /// 获取限时冒险数据
    /// </summary>
    /// <param name="advID">限时冒险ID，主线=0</param>
    /// <returns></returns>
    LimitedAdventureData GetLimitedData(int advID);

    List<RewardInfo> GetRewardInfoList();
    Dictionary<long, AvatarInfo> GetPreCheckedPartnerAvatarInfo();
    
    /// <summary>
    /// 分享到单个好友
    /// </summary>
    void ShareToOne(msdk_share_content_to_server shareData, OnShareToOneCallback callback, object param);

    /// <summary>
    /// 上传文件分片
    /// </summary>
    void UploadFile(int offeset, int total, byte[] uploadFile, OnUploadFileCallback callback, object param);

    /// <summary>
    /// 请求冒险数据
    /// </summary>
    void RequestAdventureInfo(GameModeType type, bool saveSeeLimitAdvTime, OnAdventureDataLoaded callback, object param);

    /// <summary>
    /// 请求主线冒险关卡数据
    /// </summary>
    void RequestMainStageInfo(GameModeType type, int begin, int end, OnMainStageInfoLoaded callback);

    CacheMainStageInfoData GetMainAdventureStageInfo();

    /// <summary>
    /// 开启冒险-预检
    /// </summary>
    void StartAdventurePreCheck(StartAdventureEnterGame adventureData, OnStartAdventureResult callback);

    /// <summary>
    /// 开启冒险
    /// </summary>
    void StartAdventure(StartAdventureEnterGame adventureData, OnStartAdventureResult callback);
   
    /// <summary>
    /// Here the callback comes before the data, the reverse of StartAdventure. SkipStage and
    /// ResetAdv also put the callback before their ids, so keep this order in implementations.
    /// </summary>
    void SendGameResult(GameResultReply callback, GameResultDataToServer data);
    void SkipStage(GameModeType type, OnSkipStageResult callback, int advID, int stageIndex);

    /// <summary>
    /// 重置冒险
    /// </summary>
    void ResetAdv(OnResetAdvResult callback, int advID);

    /// <summary>
    /// Identifies the packs by adventure, stage, mode and gift mail id. OpenRankPacks uses the same
    /// callback type with only a game mode.
    /// </summary>
    void OpenAdvPacks(
        OnOpenAdvPacksCallback callback,
        int adv_id,
        int stage_id,
        GameModeType game_mode,
        long gift_mail_id);
	
    void OpenRankPacks(
        OnOpenAdvPacksCallback callback,
        GameModeType game_mode);

    /// <summary>
    /// 挑战好友预检
    /// </summary>
    /// <param name="adventureData">RequestChaFrdEnterGame</param>
    /// <param name="callback"></param>
    void RequestChaFrdPreCheck(RequestChaFrdEnterGame adventureData, ChaFrdResultReply callback);

    /// <summary>
    /// 挑战好友
    /// </summary>
    /// <param name="adventureData">RequestChaFrdEnterGame</param>
    /// <param name="callback"></param>
    void RequestChaFrd(RequestChaFrdEnterGame adventureData, ChaFrdResultReply callback);

    /// <summary>
    /// 回应挑战预检
    /// </summary>
    /// <param name="adventureData">RequestAcceptChaFrdEnterGame</param>
    /// <param name="callback"></param>
    void RequestAcceptChaFrdPreCheck(RequestAcceptChaFrdEnterGame adventureData, AcceptChaFrdResultReply callback);

    /// <summary>
    /// 回应挑战
    /// </summary>
    /// <param name="adventureData"></param>
    /// <param name="callback"></param>
    void RequestAcceptChaFrd(RequestAcceptChaFrdEnterGame adventureData, AcceptChaFrdResultReply callback);

    //匹配对手完成
    void RequestWorldMatchPairing(WorldMatchEnterGame adventureData, OnWorldMatchPairingResult pairingResultCallback);
    //确言开始，开始进入游戏界面
    void RequestStartWorldMatch(WorldMatchEnterGame adventureData, OnStartWorldMatchResult startWorldMatchResultCallback);

    /// <summary>
    /// 获取玩家伙伴列表
    /// </summary>
    /// <param name="page_id"></param>
    /// <param name="callback"></param>
    /// <param name="param"></param>
    void GetPreparePlayerList(int page_id, PlayerListGeted callback, object param);

   /// <summary>
    /// 增加准备好的伙伴
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="callback"></param>
    /// <param name="param"></param>
    void AddInvitePartner(long playerId, InvitePartnerAdded callback, object param);

    /// <summary>
    /// 删除伙伴
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="callback"></param>
    /// <param name="param"></param>
    void DeleteInvitePartner(long playerId, InvitePartnerDeleted callback, object param);

    /// <summary>
    /// 获取进入盲点挑战大厅的信息
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="param"></param>
    void QueryEnterLobbyInfo(int gameMode, EnterLobbyInfoCall callback, object param);

    /// <summary>
    /// 设置准备
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="param"></param>
    void SetAcceptChallenge(bool isaccept, SetAcceptChallengeReplyed callback, object param);

    void SendGetReliveData(GetReliveDataReply callback);

    void SendPlayerRelive(PlayerReliveReply callback, int relive_count);

    /// <summary>
    /// game_mode is a plain int here, unlike the GameModeType parameters elsewhere, so callers must
    /// cast. The reply delegate also reports stage_id and packs_distance.
    /// </summary>
    void GetPacksInfo(GetPacksInfoReply callback, int game_mode, int adv_id);

    /// <summary>
    /// Takes no callback, so the caller gets no result back from this call.
    /// </summary>
    void SendUsedItem(List<InGameEffectData> used_items_list);

    bool IsMainAdventureFinished();

    /// <summary>
    /// Start and end data go out in separate calls. IGame.GetTencentEndData yields a value of the
    /// type this pair expects.
    /// </summary>
    void SendTencentStartData(TencentGameStartData data);
    void SendTencentEndData(TencentGameEndData data);

    /// <summary>
    /// IsSuccessQurryAdv and SetSuccessQurryAdv read and write the same flag.
    /// </summary>
    bool IsSuccessQurryAdv();
    void SetSuccessQurryAdv(bool success);

    /// <summary>
    /// Takes the same RequestChaFrdEnterGame input as RequestChaFrdPreCheck, but replies through a
    /// different delegate type.
    /// </summary>
    void RequestChaFrdSelectedSongPreCheck(RequestChaFrdEnterGame adventureData, ChaFrdSelectedSongResultReply callback);
}

public enum GameModeType
{
}

public delegate void EnterLobbyInfoCall(CallCenter.ResultType result, ReplayEnterLobbyInfoResult reply, object param);

public delegate void GameResultReply(CallCenter.ResultType result, ReplyGameResultReply reply);

public delegate void ChaFrdSelectedSongResultReply(CallCenter.ResultType result, CEventChaFrdSelectedSongPreCheckResult reply);

// 经服务器分享给某个好友的内容
public class msdk_share_content_to_server
{
    /// <summary>
    /// The Index values number each field for serialisation. Changing or reusing one breaks
    /// messages exchanged with the server, and a new field needs a fresh index, which is 8 next.
    /// </summary>
    [BaseUtil.ProtoBuf(Index = 1)]
    public long player_id;
    [BaseUtil.ProtoBuf(Index = 2)]
    public string title;
    [BaseUtil.ProtoBuf(Index = 3)]
    public string tag;
    [BaseUtil.ProtoBuf(Index = 4)]
    public string desc;
    [BaseUtil.ProtoBuf(Index = 5)]
    public string image_url;
    [BaseUtil.ProtoBuf(Index = 6)]
    public int act;
    [BaseUtil.ProtoBuf(Index = 7)]
    public string message_ext;
}
