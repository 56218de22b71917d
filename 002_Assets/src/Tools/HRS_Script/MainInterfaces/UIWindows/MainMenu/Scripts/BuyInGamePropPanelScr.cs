/*
 * Start-game panel shown before an adventure or a world-match round. OnClickStart checks the
 * connection. DoStartGame then gathers the owned in-game props and invited partners and either
 * requests world-match pairing or runs the adventure pre-check and start. On success, the result
 * handlers build a GameStartInfo and store it in CommonUIInfo for loading the level. The static
 * IsInStartAnimationState flag blocks a second start while one is running. It is cleared on each
 * result, on network failure, on a confirmed back and whenever the panel is enabled.
 */
using UnityEngine;
using System.Collections.Generic;
using MSDK;
using Mimemex.Msg;

using BaseServer;
using HRS.Message;
using BaseUtil;

public class BuyInGamePropPanelScr : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance and survives the panel being hidden.
    /// </summary>
    public static bool IsInStartAnimationState = false;
    const int ERROR_NOT_ENOUGH_STAMINA = 6;     // 开始冒险的答复: 体力不足
    public LobbyMain LobbyMainScr;
    public CommonTopBar CommonTopBarScr;
    public BuyPropsSrc BuyPropScr;
    public Transform StartGameButton;
    public List<InvitedSrc> InvitedPlayerScr;
    public List<TweenAlpha> twAlphas;
    public TweenPosition twPosScr;
   

    private UIPanel mPanel;

    void Start()
    {
        mPanel = GetComponent<UIPanel>();
    }
	// Update is called once per frame
	void Update ()
    {
	}

    void OnEnable()
    {
        // Cleared whenever the panel is enabled, so an unfinished start cannot keep it locked.
        IsInStartAnimationState = false;
    }

    void OnEnterUI()
    {
        gameObject.SetActive(true);
        FillInvitePartnerAvatar(null);
    }

    void OnLeaveUI()
    {
        gameObject.SetActive(false);
    }

    public void OnBackClicked()
    {
        // While a start is running, leaving asks for confirmation. The static callback clears the
        // flag and then goes back.
        if (IsInStartAnimationState)
            MessageBox.Alert("", "正在进入游戏, 确定返回吗?", OnBackClickedCallBack, this);
        else
            OnBackEnd();
    }

    private void OnBackEnd()
    {
        LobbyMainScr.GoBackToPrevUI();
    }

    private static void OnBackClickedCallBack(object par)
    {
        IsInStartAnimationState = false;
        ((BuyInGamePropPanelScr)par).OnBackEnd();
    }

    public void OnClickStart()
    {
        // Repeated clicks are ignored until a result, a failure or a confirmed back clears the
        // flag.
        if (IsInStartAnimationState)
            return;
        IsInStartAnimationState = true;
        CheckMatchHasOpen();
    }
    //检测匹配是否开启.
    void SuccessCheckHasOpen()
    {
        SuccessCheckHasOpenFunc(this);
    }

    private static void SuccessCheckHasOpenFunc(object param)
    {
        ((BuyInGamePropPanelScr)param).DoStartGame(null);
    }

    private static void RequestFunc(object param)
    {
        ((BuyInGamePropPanelScr)param).CheckMatchHasOpen();
    }
    void CheckMatchHasOpen()
    {
        // 先确认与服务器连通
        CallCenter.Instance.CheckOnline(delegate(CallCenter.ResultType result, int nRet, object param)
        {
            // Only a successful check goes on to DoStartGame. A failure clears the flag and offers
            // a retry that calls CheckMatchHasOpen again.
            if (result == CallCenter.ResultType.SUCCEED)
            {
                SuccessCheckHasOpen();
                return;
            }
            IsInStartAnimationState = false;
            MessageBox.Alert("", "网络异常, 是否重试?", RequestFunc, this, null, null);
        }, null);
    }
    void OnSwitchPropResult(CallCenter.ResultType result, int errorCode)
    {
        // Any nonzero code counts as failure here.
        if (result != CallCenter.ResultType.SUCCEED || errorCode != 0)
            MessageBox.Alert("", "打开商店失败");
    }

    void OnSwitchResult(CallCenter.ResultType result, int errorCode)
    {
        IsInStartAnimationState = false;
    }

    private void DoStartGame(object param)
    {
        StartAdventureEnterGame data = new StartAdventureEnterGame();
        // 带进游戏的道具: 已拥有的, 一局里有效果的
        foreach (PropInfo prop in DataManager.Instance.InGamePropList)
        {
            // Only props the player owns that have an in-game effect go into start_items.
            // StartGame uses the same filter when it lowers the local counts.
            if (prop.Num > 0 && prop.EffectData != null)
                data.start_items.Add(prop.Id);
        }
        data.partners = new List<long>();
        if (CommonUIInfo.Instance.AdvInvitedList != null)
        {
            // Partners are sent by account id.
            foreach (MobilePlayerInvitePartnerInfo partner in CommonUIInfo.Instance.AdvInvitedList)
                data.partners.Add(partner.accid);
        }
        // 世界赛报名的场次: 配对后开始; 之后再进世界赛从选类型开始
        if (CommonUIInfo.Instance.worldMatchUIState == WorldMatchUIState.CheckIn)
        {
            // The check-in path returns after asking for pairing, and OnWorldMatchPaired takes
            // over.
            WorldMatchEnterGame match = new WorldMatchEnterGame();
            match.difficulty = CallCenter.Instance.GetModule<IWorldMatch>().curDiffType;
            match.RewardType = CallCenter.Instance.GetModule<IWorldMatch>().curRoundId;
            match.partners = data.partners;
            CallCenter.Instance.GetModule<IAdventure>().RequestWorldMatchPairing(match, OnWorldMatchPaired);
            return;
        }
        // 开始的是服务器上冒险进行到的一关; 先确认可以开始 (带回被邀请伙伴的形象), 再开始冒险
        IAdventure adventure = CallCenter.Instance.GetModule<IAdventure>();
        CallCenter.Instance.GetPassedAdventureInfoList(delegate(CallCenter.ResultType result, int nRet)
        {
            // The stage comes from the local adventure info, defaulting to 1 when there is none,
            // and is read once the passed-adventure list request calls back.
            data.stage_index = DataManager.Instance.AdventureInfo != null ? DataManager.Instance.AdventureInfo.CurStageIndex : 1;
            adventure.StartAdventurePreCheck(data, delegate(int ret, StartAdventureEnterGame d, Dictionary<long, AvatarInfo> avatars)
            {
                // A pre-check code of 0 starts the adventure. Any other code goes straight to
                // OnStartAdvResult as an error, with the same data and avatars.
                if (ret == 0)
                    adventure.StartAdventure(d, OnStartAdvResult);
                else
                    OnStartAdvResult(ret, d, avatars);
            });
        }, null);
    }

    // 配对好: 这一局是配到的关卡, 开始时由 WorldMatchEnterGame 收报名费
    void OnWorldMatchPaired(ReplyWorldMatchPairingResult reply, WorldMatchEnterGame match)
    {
        IsInStartAnimationState = false;
        // The flag clears before the result is checked, so a failed pairing also frees the start
        // button.
        if (reply == null || reply.Result != 0)
        {
            MessageBox.Alert("", "世界大赛配对失败");
            return;
        }
        CommonUIInfo.Instance.worldMatchUIState = WorldMatchUIState.Type;
        GameStartInfo info = new GameStartInfo();
        info.LevelID = reply.LevelId;
        info.Diffcult = (GameDiffcult)reply.Difficulty;
        info.worldMatchInvitedPartnersInfo = new WorldMatchAuxDisplayInfo();
        // GameInfo is stored before EnterGame runs.
        SetStartGameInfo(info);
        match.EnterGame();
    }

    //获取对战的好友的头像图片.
    private void FillInvitePartnerAvatar(Dictionary<long, AvatarInfo> invitePartnerAvatarInfos)
    {
        // Shows the first N partner slots, where N is the avatar count, and null hides them all,
        // as OnEnterUI uses. With 3 slots and 2 avatars, slots 0 and 1 show.
        for (int i = 0; i < InvitedPlayerScr.Count; i++)
            InvitedPlayerScr[i].gameObject.SetActive(invitePartnerAvatarInfos != null && i < invitePartnerAvatarInfos.Count);
    }
    
    public void OnStartAdvResult(int ret, StartAdventureEnterGame adventureData,
        Dictionary<long, AvatarInfo> invitePartnerAvatarInfos) //返回的game_start_info
    {
        IsInStartAnimationState = false;
        // Any nonzero ret is an error. The stamina code offers the stamina shop. Other codes go to
        // UIHelper.AlertSwitchError, tagged TASKFAILED when negative and SUCCEED when positive.
        if (ret != 0)
        {
            if (ret == ERROR_NOT_ENOUGH_STAMINA)     // 体力不足: 去道具商店
                MessageBox.Alert("", "无法开始游戏, 是否购买体力?", delegate(object p) { CommonInfo.Instance.buyPropType = BuyPropType.Stamina; SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyProp, OnSwitchPropResult); }, null, null, null);
            else
                UIHelper.AlertSwitchError(null, ret < 0 ? CallCenter.ResultType.TASKFAILED : CallCenter.ResultType.SUCCEED, ret);
            return;
        }
        FillInvitePartnerAvatar(invitePartnerAvatarInfos);
        StageInfo stage = new StageInfo();
        stage.ID = adventureData.stage_index;
        stage.CourseID = adventureData.adventure_id;
        // playing_stage is set before StartGame, which reads it.
        DataManager.Instance.playing_stage = stage;
        StartGame();
    }
    #region 设置关卡目标
    void GetFreeModeInfo()
    {
    }
    // 周挑战: 关卡基本信息没有要加载的内容, 直接用所选的一关
    void GetWeekChalAdvInfo()
    {
        // Nothing is loaded, so an empty LevelBaseInfo is passed straight on.
        OnLevelBaseInfoLoaded(new LevelBaseInfo());
    }

    void OnLevelBaseInfoLoaded(LevelBaseInfo levelInfo)
    {
        // The weekly level is picked by SelectedWeekChallengeIndex, which must be in range of
        // weekChalLevelList.levels. Its difficulty, song and artist fill both the start info and
        // the loading info.
        WeeklyChallengeLevelInfo level = CommonUIInfo.Instance.weekChalLevelList.levels[CommonUIInfo.Instance.SelectedWeekChallengeIndex];
        GameStartInfo info = new GameStartInfo();
        SetGameStartInfoFromLevelBaseInfo(info, levelInfo, level);
        SetLoadingInfoFromLevelBaseInfo(levelInfo, level);
        SetStartGameInfo(info);
    }

    void SetGameStartInfoFromLevelBaseInfo(GameStartInfo info, LevelBaseInfo levelBaseInfo, WeeklyChallengeLevelInfo weeklyChallengeLevelInfo)
    {
        info.Diffcult = (GameDiffcult)weeklyChallengeLevelInfo.difficulty;
        info.StageFileName = weeklyChallengeLevelInfo.songName;
    }

    void SetLoadingInfoFromLevelBaseInfo(LevelBaseInfo levelBaseInfo, WeeklyChallengeLevelInfo weeklyChallengeLevelInfo)
    {
        CommonUIInfo.Instance.LoadInfo = new LoadingInfo();
        CommonUIInfo.Instance.LoadInfo.SongName = weeklyChallengeLevelInfo.songName;
        CommonUIInfo.Instance.LoadInfo.ArtistName = weeklyChallengeLevelInfo.artist;
        CommonUIInfo.Instance.LoadInfo.Diffculty = (GameDiffcult)weeklyChallengeLevelInfo.difficulty;
    }

    void SetGameStartInfoFromStage(GameStartInfo info, StageInfo stage)
    {
        info.LevelIndex = stage.ID;
        info.AdventureID = stage.CourseID;
        // 关卡按这一关的歌读 (Data/Level/<歌曲 ID>.txt): 歌由服务器的关卡信息给出
        IAdventure adventure = CallCenter.Instance.GetModule<IAdventure>();
        adventure.RequestMainStageInfo(default(GameModeType), stage.ID, stage.ID, delegate(CallCenter.ResultType result, int errorCode)
        {
            if (result != CallCenter.ResultType.SUCCEED || errorCode != 0)
            {
                info.OnLevelLoad(null, null, null, null);     // 没有关卡信息: 同读不到关卡, 提示后回大厅
                return;
            }
            // The song id comes from the stage entry whose StageIndex equals this stage's ID.
            info.LevelID = adventure.GetMainAdventureStageInfo().stage_data.Find(d => d.StageIndex == stage.ID).songId;
            info.LoadLevel();
        });
    }

    void SetLoadingInfoFromStage(StageInfo stage)
    {
        CommonUIInfo.Instance.LoadInfo = new LoadingInfo();
    }

    void SetStartGameInfo(GameStartInfo info)
    {
        CommonUIInfo.Instance.GameInfo = info;
    }
    #endregion

    void StartGame()
    {
        GameStartInfo info = new GameStartInfo();
        // SetGameStartInfoFromStage sets the level and adventure ids and requests the stage data.
        // The request's callback sets LevelID and calls LoadLevel, while the equipped items and
        // GameInfo are filled here after the request has gone out.
        SetGameStartInfoFromStage(info, DataManager.Instance.playing_stage);
        // Uses the same filter as DoStartGame, so the equipped items match the start_items sent to
        // the server.
        List<PropInfo> taken = DataManager.Instance.InGamePropList.FindAll(p => p.Num > 0 && p.EffectData != null);
        info.PlayerEquippedItems = taken.ConvertAll(p => p.EffectData);
        // 带进游戏的道具开始时已由服务器收下, 本地的数量也减一
        taken.ForEach(p => p.Num--);
        SetLoadingInfoFromStage(DataManager.Instance.playing_stage);
        SetStartGameInfo(info);
    }
}
