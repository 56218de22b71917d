/*
 * Runs one play session in the game scene. Start reads the stage file under Data/Stage/ and lets
 * GameStartInfo parse it. It then builds a CoreGame through GameFactory and sets the init flag;
 * FixedUpdate, Update, LateUpdate and the input forwarders pass calls to the game only once that
 * flag is set. When the game is over, the result is sent to the server once, by one of three
 * routes: a challenge (start or respond), a world match, or the ordinary adventure result. On
 * failure, each reply handler shows an alert whose OK sends the request again. On success, the
 * reply is stored in CommonUIInfo, and the challenge and world match routes also switch the UI
 * state.
 */
using System.Collections.Generic;

using UnityEngine;

using VelneVia.Services;
using DataConfig;
using Core;
using MSDK;

public class GameLogic : MonoBehaviour
{
    /// <summary>
    /// Declared as IGame, but Start only ever assigns a CoreGame here. The casts in ShowEmptyClick
    /// and EmptyDrag depend on that.
    /// </summary>
    IGame m_Game;
    /// <summary>
    /// Set at the start of RequestGameResult so that Update does not send again every frame after
    /// game over. The failure alerts resend by calling RequestGameResult directly.
    /// </summary>
    bool hasRequestGameResult = false;

    /// <summary>
    /// Guards every per-frame and input forwarder. It stays false when the level failed to load, so
    /// nothing is called on a null m_Game.
    /// </summary>
    private bool mIsInitEnd = false;

    /// <summary>
    /// Objects switched off while a game runs and switched back on when this component is
    /// destroyed.
    /// </summary>
    private List<GameObject> disabledInGame = new List<GameObject>();

    private bool WaitingForTouch = true;

    /// <summary>
    /// Optional spinner shown while the adventure result is in flight. Every use checks it for
    /// null.
    /// </summary>
    public GameObject m_loading_icon;

    // 关卡文件所在的目录
    const string STAGE_PATH = "Data/Stage/";

    void EnableImmortalObject(bool bEnable)
    {
        foreach (GameObject obj in disabledInGame)
            obj.SetActive(bEnable);
	}
	
	// 读入关卡文件, 按操作方式建一局游戏
	void Start()
	{
        GameStartInfo info = CommonUIInfo.Instance.GameInfo;
        // The stage file name from GameStartInfo is joined to the directory, so a.txt becomes
        // Data/Stage/a.txt.
        string path = STAGE_PATH + info.StageFileName;
        string text = null;
        // A missing file leaves text null. OnLevelLoad then shows the load-failure alert, whose OK
        // clears the level state and returns to the lobby.
        if (System.IO.File.Exists(path))
            text = System.IO.File.ReadAllText(path);
        // When BeginLoadLevel is false, OnLevelLoad turns this text straight into the LevelInfo
        // checked below, instead of reading it as the three-line level descriptor.
        info.OnLevelLoad(path, info.StageFileName, text, null);
        // On a load failure Start stops here, mIsInitEnd stays false and every per-frame method
        // does nothing.
        if (info.Level == null)
            return;
        // NoteOperateType was filled earlier from the level descriptor. Ball gives a SingleGame
        // and any other value gives a RhythmGame.
        CoreGame game = GameFactory.CreateGame(info.NoteOperateType);
        game.UIRoot = gameObject;
        m_Game = game;
        m_Game.Init();
        // The listed objects are hidden only once a game exists. OnDestroy shows them again
        // whether or not Start got this far.
        EnableImmortalObject(false);
        mIsInitEnd = true;
	}
	
	void OnDestroy()
	{
        // m_Game is still null when Start returned early, which is why it is checked.
        if (m_Game != null)
            m_Game.Release();
        EnableImmortalObject(true);
	}

    void FixedUpdate()
    {
        if (mIsInitEnd)
            m_Game.FixUpdate();
    }
	void Update()
	{
        if (!mIsInitEnd)
            return;
        // The game receives Unity's delta in seconds. Game over is checked after the update, so
        // the result is sent on the same frame the game ends.
        m_Game.Update(Time.deltaTime);
        // 回放的一局不再提交
        if (m_Game.IsGameOver() && !hasRequestGameResult && CommonUIInfo.Instance.GameInfo.record_file_name == null)
            RequestGameResult();
	}

    // 一局结束: 按模式把结果交给服务器
    void RequestGameResult()
    {
        // The flag is set before any branch, so Update cannot start a second request while this
        // one is pending.
        hasRequestGameResult = true;
        // Routing order is challenge mode first, then world match, then the ordinary adventure
        // result.
        if (m_Game.isChallengeMode())
        {
            RequestChallengeResult();
            return;
        }
        GameStartInfo info = CommonUIInfo.Instance.GameInfo;
        // A non-null invited-partners info marks a world match game.
        if (info.worldMatchInvitedPartnersInfo != null)
        {
            RequestWorldVSResult();
            return;
        }
        // ResultInfo is the shared result object the game writes into; for example,
        // SingleGame.FillGameResult sets NakedScore there. This method only copies its fields into
        // the request.
        GameResult result = CommonUIInfo.Instance.ResultInfo;
        GameResultDataToServer data = new GameResultDataToServer();
        data.AdventureID = info.AdventureID;
        data.StageIndex = info.LevelIndex;
        data.Songdiff = (int)info.Diffcult;
        data.IsCompleted = result.IsThroughLevel;
        data.Score = result.LevelScore;
        data.SongScore = result.SongScore;
        data.Rank = (int)result.GameRank;
        data.UsedEffectItems = result.UsedEffectItem;
        data.gameMode = info.GameModeType;
        data.tencent_data = m_Game.GetTencentEndData();
        // The four perfect grades are summed into one count. Great and miss counts are sent as
        // they are.
        data.perfect_count = PerfectCount(result);
        data.great_count = result.NoteResultStat[NoteResult.NR_GREAT];
        data.miss_count = result.NoteResultStat[NoteResult.NR_MISS];
        if (m_loading_icon != null)
            m_loading_icon.SetActive(true);
        // A null reply becomes error code -1 instead of being dereferenced. The transport result
        // still goes to the handler as well.
        CallCenter.Instance.GetModule<IAdventure>().SendGameResult(delegate(CallCenter.ResultType res, ReplyGameResultReply reply)
        {
            OnGameResultReply(res, reply == null ? -1 : reply.Result, reply);
        }, data);
    }

    /// <summary>
    /// Sums NoteResultStat over the enum range NR_PERFECT_1 to NR_PERFECT_4 inclusive; for example,
    /// counts 5, 3, 0 and 2 give 10. Every key in that range must be present, or the dictionary
    /// indexer throws.
    /// </summary>
    static int PerfectCount(GameResult result)
    {
        int count = 0;
        for (NoteResult r = NoteResult.NR_PERFECT_1; r <= NoteResult.NR_PERFECT_4; r++)
            count += result.NoteResultStat[r];
        return count;
    }

    // 结果已记下: 留给结果界面, 并更新金币; 失败时提示后重发
    void OnGameResultReply(CallCenter.ResultType result, int errorCode, ReplyGameResultReply gameResult)
    {
        // The spinner is hidden on both success and failure.
        if (m_loading_icon != null)
            m_loading_icon.SetActive(false);
        // Both the transport result and the server's code must report success. The alert's OK runs
        // ResultDataErrorClickOK, which rebuilds and sends the whole request again.
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "游戏结果提交失败 (" + errorCode + ")", ResultDataErrorClickOK, null);
            return;
        }
        // The reply is kept for the result screen. The character's gold is replaced by the
        // server's refreshed value, not added to it.
        CommonUIInfo.Instance.GameResult = gameResult;
        CommonUIInfo.Instance.LevelUpUIdata = gameResult.level_up_data;
        DataManager.Instance.CharInfo.game_money = gameResult.refresh_gold;
        // 结果随录像一起保存
        RecordPlayer record = CommonUIInfo.Instance.record_player;
        // Reward and record fields are copied onto the shared RecordPlayer, which must be non-null
        // at this point.
        record.IsGoGift = gameResult.IsGoGift;
        record.ResultIsComplete = gameResult.IsAdventureComplete;
        record.IsNewRecord = gameResult.IsNewRecord;
        record.WeekRank = gameResult.WeekRank;
        record.TotalScore = gameResult.TotalScore;
        record.FriendPoint = gameResult.FriendPoint;
        record.Gold = gameResult.Gold;
        record.Exp = gameResult.Exp;
    }

    void LateUpdate()
    {
        if (mIsInitEnd)
            m_Game.LateUpdate(Time.deltaTime);
	}

    /// <summary>
    /// Opens the pause panel only while a game exists and is not over. It is also the path for
    /// application pause and focus loss.
    /// </summary>
    public void GamePause()
    {
        if (mIsInitEnd && !m_Game.IsGameOver())
            m_Game.ShowPausePanel();
    }

    /// <summary>
    /// The cast to CoreGame holds because Start only creates CoreGame instances.
    /// </summary>
    public void ShowEmptyClick(bool show, Vector2 pos)
    {
        if (mIsInitEnd)
            ((CoreGame)m_Game).ShowEmptyClick(show, pos);
	}

    public void EmptyDrag(Vector2 pos)
    {
        if (mIsInitEnd)
            ((CoreGame)m_Game).EmptyDrag(pos);
    }

    public void OnPlayerPress(bool is_press)
    {
        if (mIsInitEnd)
            m_Game.OnPlayerPress(is_press);
    }

    public void OnPlayerDrag()
    {
        if (mIsInitEnd)
            m_Game.OnPlayerDrag();
    }

    void OnApplicationPause()
    {
        GamePause();
    }

    void OnApplicationFocus(bool focusStatus)
    {
        // Only losing focus pauses; regaining focus leaves the panel open for the player to close.
        if (!focusStatus)
            GamePause();
    }

    /// <summary>
    /// OK handler of the failure alert for adventure and challenge results. It re-runs
    /// RequestGameResult, which rebuilds the data from the current ResultInfo and routes again by
    /// mode.
    /// </summary>
    private void ResultDataErrorClickOK(object param)
    {
        RequestGameResult();
    }

    private void RequestChallengeResult()
    {
        // A responding challenge sends only score, difficulty and mode. Any other challenge type
        // sends the full result together with the local player's save buffer.
        if (CommonUIInfo.Instance.GameInfo.challenge_type == ChallengeType.RespondChallenge)
            sendRespondChallengeResultToServer();
        else
            sendChallengeGameResultToServer();
    }

    private void sendChallengeGameResultToServer()
    {
        GameResult result = CommonUIInfo.Instance.ResultInfo;
        ChallengeGameResultDataToServer data = new ChallengeGameResultDataToServer();
        data.song_score = result.SongScore;
        data.difficulty = (int)CommonUIInfo.Instance.GameInfo.Diffcult;
        data.game_mode = CommonUIInfo.Instance.GameInfo.GameModeType;
        data.game_rank = (int)result.GameRank;
        data.perfect_count = PerfectCount(result);
        data.great_count = result.NoteResultStat[NoteResult.NR_GREAT];
        data.miss_count = result.NoteResultStat[NoteResult.NR_MISS];
        // 本机选手 (1 号位) 这一局的存档随结果交给服务器, 应答挑战的一方与它对战
        PlayerSaveBuffer buffer = new PlayerSaveBuffer();
        CommonUIInfo.Instance.record_player.getPlayerSaveBuffer(1, buffer);
        // The filled buffer is sent as protobuf bytes rather than as an object.
        data.player_save_buffer_binary = BaseUtil.ProtoBufSerializer.Serialize(buffer);
        // A null reply is mapped to code -1 with empty fields, so the handler never dereferences
        // it.
        CallCenter.Instance.GetModule<IChallenge>().SendChallengeGameResult(delegate(CallCenter.ResultType res, ReplayChallengeGameResultReply r)
        {
            if (r == null)
                OnChallengeGameResultReply(-1, null, false, 0, 0, 0, null);
            else
                OnChallengeGameResultReply(r.result, r.level_up_data, r.is_new_record, r.frind_point, r.gold, r.exp, r);
        }, data);
    }

    private void sendRespondChallengeResultToServer()
    {
        GameResult result = CommonUIInfo.Instance.ResultInfo;
        RespondChallengeResultDataToServer data = new RespondChallengeResultDataToServer();
        data.song_score = result.SongScore;
        data.difficulty = (int)CommonUIInfo.Instance.GameInfo.Diffcult;
        data.game_mode = CommonUIInfo.Instance.GameInfo.GameModeType;
        CallCenter.Instance.GetModule<IChallenge>().SendRespondChallengeResult(OnRespondChallengeGameResultReply, data);
    }

    /// <summary>
    /// Success path shared by both challenge kinds: it stores the reply and level-up data, then
    /// switches to the challenge result window. On failure, the alert's OK calls RequestGameResult,
    /// which returns here by challenge type.
    /// </summary>
    private void OnChallengeGameResultReply(int ret, LevelUpData level_up_data, bool is_new_record, int friend_point, int gold, int exp, ReplayChallengeGameResultReply challenge_result)
    {
        if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "游戏结果提交失败 (" + ret + ")", ResultDataErrorClickOK, null);
            return;
        }
        CommonUIInfo.Instance.ChallengeResult = challenge_result;
        CommonUIInfo.Instance.LevelUpUIdata = level_up_data;
        SwitchStateHelper.SwitchState(MainStateManager.State.ChallengeResultInfoWindow, null);
    }

    /// <summary>
    /// On success the respond reply is stored in its own field. The shared handler then receives
    /// the ChallengeResult already held in CommonUIInfo, so that field keeps its earlier value.
    /// </summary>
    private void OnRespondChallengeGameResultReply(int ret, LevelUpData level_up_data, bool is_new_record, int friend_point, int gold, int exp,
    ReplayRespondChallengeResultReply respond_challenge_result)
    {
        if (ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            CommonUIInfo.Instance.RespondChallengeResult = respond_challenge_result;
        OnChallengeGameResultReply(ret, level_up_data, is_new_record, friend_point, gold, exp, CommonUIInfo.Instance.ChallengeResult);
    }

    /// <summary>
    /// World match results have their own retry handler, WorldVSResultDataErrorClickOK, which
    /// resends without going through RequestGameResult again.
    /// </summary>
    private void RequestWorldVSResult()
    {
        sendWorldVSResultToServer();
    }

    private void WorldVSResultDataErrorClickOK(object param)
    {
        sendWorldVSResultToServer();
    }

    private void sendWorldVSResultToServer()
    {
        GameResult result = CommonUIInfo.Instance.ResultInfo;
        WorldVSResultDataToServer data = new WorldVSResultDataToServer();
        // Only difficulty, score, rank and mode are sent for a world match; note counts are left
        // out.
        data.game_result = new GameResultData();
        data.game_result.song_diff = (int)CommonUIInfo.Instance.GameInfo.Diffcult;
        data.game_result.song_score = result.SongScore;
        data.game_result.song_rank = (int)result.GameRank;
        data.game_result.game_mode = CommonUIInfo.Instance.GameInfo.GameModeType;
        CallCenter.Instance.GetModule<IWorldMatchResult>().SendWorldVSResult(delegate(CallCenter.ResultType res, ReplyWorldVSResultReply r)
        {
            // As with the other routes, a null reply becomes code -1.
            OnWorldMatchResultReply(r == null ? -1 : r.result, r);
        }, data);
    }

    private void OnWorldMatchResultReply(int ret, ReplyWorldVSResultReply worldVS_result)
    {
        if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "游戏结果提交失败 (" + ret + ")", WorldVSResultDataErrorClickOK, null);
            return;
        }
        // The flag is set before either state change.
        CommonUIInfo.Instance.IsNeedPopVSResult = true;
        MainStateManager.Instance.PopState();     // 报名时压下的世界赛界面: 结果界面返回它
        SwitchStateHelper.SwitchState(MainStateManager.State.WorldMatchResult, null);
    }
}
