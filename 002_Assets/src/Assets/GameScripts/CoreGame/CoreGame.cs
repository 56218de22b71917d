/*
 * Runs one song round. Init builds the record player first, then the camera, notes, music, stage,
 * UI, sound, effects, panels and statistics, and keeps the components in one list. StartGame,
 * Update, LateUpdate, StopGame and Release call every component in that list in the order it was
 * added. Each Update reads the elapsed music time, lets the record player replay the operations
 * that are due, advances the components and runs MainProcedure. When MainProcedure's UpdatePlaying
 * switches to Over, it calls back into StopGame. Subclasses supply the camera, note and sound
 * managers, and the pause and over flags stop both update passes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class CoreGame : IGame
{
    public readonly GameStartInfo GameInfo;
    public bool IsOver = false;
    protected TianTianActor m_PlayerActor;
    protected CoreGameCameraMng m_CameraMng;
    protected CoreGameStageMng m_StageMng;
    protected CoreGameMusic m_Music;
    protected CoreGameNoteManager m_NoteMng;
    protected MainProcedure m_MainProcedure;
    protected CoreGameUIMng m_UIMng;
    protected NotePool m_NotePool;
    protected CoreGameSoundEffectMng m_SoundMng;
    protected GameStatistics m_StatisticInfo;
    protected LevelCondition m_Cond;
    protected CoreGamePausePanel m_PausePanel;
    protected CoreGameReplayPausePanel m_ReplayPausePanel;
    protected CoreGameChallengePausePanel m_ChallengePausePanel;
    protected WorldMatchPausePanel m_WorldMatchPausePanel;
    protected CoreGameRelivePanel m_relive_panel;
    protected PuppetMng m_PuppetMng;
    protected InGameEffectMng m_EffectMng;
    protected TeachGameTeachPanel m_teach_panel;
    protected TeachGamePausePanel m_teach_pause_panel;
    /// <summary>
    /// Milliseconds of song played, copied from the music clock on each Update. It is the timestamp
    /// for components, the record player, the progress bar and the end check against
    /// GameInfo.Level.EndTime.
    /// </summary>
    protected int m_LevelCountTime;
    protected int m_LevelPreTime;
    /// <summary>
    /// Set by Pause and cleared by Resume. While it is true, Update and LateUpdate return early and
    /// press and drag input is ignored.
    /// </summary>
    protected bool m_IsPause;
    protected int m_LevelCurBar;
    protected RecordPlayer m_record_player;
    /// <summary>
    /// True when GameInfo names a record file. In that case results come only from the recording,
    /// and UpdatePlaying never offers the relive panel.
    /// </summary>
    private bool m_is_replay_mode;
    protected ChallengeAssist m_challenge_assist;
    private bool m_is_challenge_mode;
    private bool m_is_world_match;
    protected PuppetActor m_beChallengedPlayerActor;
    protected CoreGameInvite m_invite_module;
    protected bool m_is_relive_not_lose_hp;
    protected int m_not_lose_hp_timer;
    protected PhoneInputSimulator m_phone_input_simulator;
    private bool m_is_use_input_simulator;
    protected bool m_pause_logic;
    protected CoreGameCharmPanel m_charm_panel;
    protected TencentDataRecorder m_TencentRecorder;
    private bool m_FirstUpdated;
    /// <summary>
    /// Components in the order AddComponent received them. StartGame, Update, LateUpdate, StopGame
    /// and Release walk this list in that order.
    /// </summary>
    private List<CoreGameComponent> m_components;
    private GameEventMng m_EventMng;
    private EffectObject m_EmptyClickEffect;
    private int m_ViberCount;
    /// <summary>
    /// Recent state-change and special-op lines kept by WriteDebugLine and joined by DebugInfo.
    /// </summary>
    private Queue<string> debug_info;
    /// <summary>
    /// Dance actions in random-key order, which StartGame loops.
    /// </summary>
    private List<RandomAction> m_show_action_list;
    /// <summary>
    /// Result actions; StopGame plays element 0.
    /// </summary>
    private List<RandomAction> m_result_action_list;
    private List<byte> FTimeData;
    private List<byte> SeqReportServer;
    private int CheckVarOrg;
    private int CheckVarEncrypt;

    // 游戏场景的界面根节点, 由 GameLogic 在 Init 前设置
    public GameObject UIRoot;

    public CoreGame()
    {
        // GameInfo is the same object as the shared CommonUIInfo one. RecordPlayer.init can
        // therefore overwrite its item and condition fields in place during a replay, and
        // saveRecord later reads that same object.
        GameInfo = CommonUIInfo.Instance.GameInfo;
        m_components = new List<CoreGameComponent>();
        // The event manager is created in the constructor, not in Init, because RecordPlayer.init
        // and GameStatistics.Init subscribe to it during Init.
        m_EventMng = new GameEventMng(this);
        debug_info = new Queue<string>();
    }

    public bool isUseInputSimulator
    {
        set
        {
            // Turning the simulator on creates it only once. Turning it off keeps the instance and
            // any queued inputs, but Update stops draining them.
            m_is_use_input_simulator = value;
            if (value && m_phone_input_simulator == null)
                m_phone_input_simulator = new PhoneInputSimulator();
        }
    }

    public PuppetActor ChallengeRightPlayer
    {
        set
        {
            m_beChallengedPlayerActor = value;
        }
    }

    public GameEventMng EventMng { get { return m_EventMng; } }
    public GameStatistics Statistics { get { return m_StatisticInfo; } }
    public CoreGameUIMng UIMng { get { return m_UIMng; } }
    public CoreGameStageMng StageMng { get { return m_StageMng; } }
    public CoreGameSoundEffectMng SoundMng { get { return m_SoundMng; } }
    public InGameEffectMng EffectMng { get { return m_EffectMng; } }
    public CoreGameNoteManager NoteMng { get { return m_NoteMng; } }

    protected abstract CoreGameCameraMng CreateCameraMng();
    protected abstract CoreGameNoteManager CreateNoteMng();
    public virtual void Release()
    {
        // Components are released first. The record player then detaches from this game but stays
        // in CommonUIInfo with its recorded ops.
        foreach (CoreGameComponent comp in m_components)
            comp.Release();
        m_components.Clear();
        m_record_player.clearRefGameRes();
        m_PlayerActor.Release();
        Object.Destroy(m_PlayerActor.gameObject);
        // Passing true also finds inactive panels, so hidden item panels under UIRoot are
        // destroyed too.
        foreach (CoreGamePropShowPanel panel in UIRoot.GetComponentsInChildren<CoreGamePropShowPanel>(true))
            Object.Destroy(panel.gameObject);
    }

    // 建一局的各部件: 摄像机, 音符, 音乐, 舞台, 界面, 声音, 道具, fever, 统计, 过关条件
    public virtual void Init()
    {
        // A record file name means replay; a buffered opponent means challenge.
        m_is_replay_mode = !string.IsNullOrEmpty(GameInfo.record_file_name);
        m_is_challenge_mode = GameInfo.be_challenge_player_buffer != null;
        // The record player is set up before anything reads GameInfo. During a replay it loads the
        // file and overwrites PlayerEquippedItems and CondInfo, which the item panel and
        // ConditionFactory use below. It also switches EventMng into replay mode.
        m_record_player = new RecordPlayer();
        m_record_player.init(this, !m_is_replay_mode);
        CommonUIInfo.Instance.record_player = m_record_player;
        m_CameraMng = CreateCameraMng();
        AddComponent(m_CameraMng);
        m_NoteMng = CreateNoteMng();
        AddComponent(m_NoteMng);
        m_Music = new CoreGameMusic(this);
        m_StageMng = new CoreGameStageMng(this);
        AddComponent(m_StageMng);
        m_StageMng.InitStage();
        m_UIMng = new CoreGameUIMng(UIRoot, this);
        AddComponent(m_UIMng);
        m_SoundMng = CreateSoundEffectMng();
        AddComponent(m_SoundMng);
        m_EffectMng = new InGameEffectMng(this);
        AddComponent(m_EffectMng);
        // EffectMng is initialised before the item filter below asks it which item types have
        // effects.
        m_EffectMng.Init();
        // 只显示有效果的道具 (没有效果类的类型 InGameEffectMng 不记下)
        List<InGameEffectData> shown_items = GameInfo.PlayerEquippedItems == null ? null : GameInfo.PlayerEquippedItems.FindAll(d => m_EffectMng.HasEffect((InGameEffectType)d.Type));
        // The item show panel is added only when at least one equipped item has an effect. If
        // there are no items, or none of them has an effect, no panel is added.
        if (shown_items != null && shown_items.Count > 0)
            NGUITools.AddChild(UIRoot, (GameObject)Resources.Load("UI/CoreGame/CoreGamePropShowPanel")).GetComponent<CoreGamePropShowPanel>().InitData(shown_items);
        AddComponent(new FeverTimeMng(this));
        m_PausePanel = new CoreGamePausePanel(this);
        AddComponent(m_PausePanel);
        // The mode flags are independent, so several extra pause panels can coexist;
        // ShowPausePanel picks one by priority.
        m_is_world_match = GameInfo.worldMatchInvitedPartnersInfo != null;
        if (m_is_replay_mode)
            AddComponent(m_ReplayPausePanel = new CoreGameReplayPausePanel(this));
        if (m_is_challenge_mode)
        {
            AddComponent(m_ChallengePausePanel = new CoreGameChallengePausePanel(this));
            AddComponent(m_PuppetMng = new PuppetMng(this));
        }
        if (m_is_world_match)
        {
            AddComponent(m_WorldMatchPausePanel = new WorldMatchPausePanel(this));
            AddComponent(m_invite_module = new CoreGameInvite(this));
        }
        // The relive and charm panels exist in every mode, but during a replay UpdatePlaying never
        // shows the relive panel.
        m_relive_panel = new CoreGameRelivePanel(this);
        AddComponent(m_relive_panel);
        m_charm_panel = new CoreGameCharmPanel(this);
        AddComponent(m_charm_panel);
        m_StatisticInfo = new GameStatistics(this);
        // Init sets HP to MAX_HP and hooks statistics into NoteResultEvent before the level
        // condition is created for this game.
        m_StatisticInfo.Init();
        m_Cond = ConditionFactory.CreateCondition(GameInfo.CondInfo, this);
        m_MainProcedure = new MainProcedure(this);
        // There are only two states. Playing runs UpdatePlaying, and Over keeps returning itself,
        // so the procedure never leaves Over and notifyStateChange calls StopGame once.
        m_MainProcedure.AddState(new CoreGameState(GameStateType.Playing, UpdatePlaying));
        m_MainProcedure.AddState(new CoreGameState(GameStateType.Over, delegate(int t) { return GameStateType.Over; }));
        // The action lists need the record player, because a replay reads the stored result
        // action. They must exist before StartGame hands them to the dance controller.
        initActionList();
        // 玩家的角色: 穿上玩家的装扮, 放在游戏场景里随小节跳舞
        m_PlayerActor = new GameObject("PlayerActor").AddComponent<TianTianActor>();
        m_PlayerActor.transform.parent = UIRoot.transform;
        m_PlayerActor.SetAvatar(DataManager.Instance.CharInfo.avt);
        m_PlayerActor.DanceController = new DanceController(m_PlayerActor);
    }

    // 进行中: 血量耗尽或条件已不能达成则失败, 到歌曲结束时间则结束; 回放血尽时等录下的复活或放弃
    private GameStateType UpdatePlaying(int t)
    {
        // During a replay with no HP left, the round keeps playing while recorded ops remain, so a
        // recorded relive can still arrive. Once the ops run out, the HP check below ends the
        // round.
        if (m_is_replay_mode && m_StatisticInfo.HP <= 0 && m_record_player.HasOpLeft())
            return GameStateType.Playing;
        // During live play with no HP left and a relive available, the relive panel is shown and
        // the state stays Playing.
        if (!m_is_replay_mode && m_StatisticInfo.HP <= 0 && m_relive_panel.CanRelive)
        {
            ShowRelivePanel();
            return GameStateType.Playing;
        }
        // Failure comes before finishing: HP at 0, or a condition that can no longer be met, ends
        // the round even before EndTime.
        if (m_StatisticInfo.HP <= 0 || m_Cond.CanThroughLevel(false) == LevelCondition.CanThrough.No)
            return GameStateType.Over;
        // Otherwise the round ends on the first update where song time reaches Level.EndTime; for
        // example, EndTime 90000 ends once CurTime is at least 90000 ms.
        return m_LevelCountTime >= GameInfo.Level.EndTime ? GameStateType.Over : GameStateType.Playing;
    }

    protected abstract CoreGameSoundEffectMng CreateSoundEffectMng();

    public virtual void FixUpdate()
    {
        m_Music.UpdateFrameTime();
    }

    // t: 距上一帧的秒数
    public virtual void Update(float t)
    {
        // StartGame runs on the very first Update, before the pause check, so music, dance, camera
        // and components start even if Pause came earlier.
        if (!m_FirstUpdated)
        {
            m_FirstUpdated = true;
            StartGame();
        }
        if (m_IsPause || IsOver)
            return;
        // Simulated touches are mapped like this: MOVED drags, STATIONARY is ignored, BEGAN
        // presses and any other phase releases. The queue is cleared afterwards so that each input
        // is handled only once.
        if (m_is_use_input_simulator)
        {
            foreach (PhoneInput input in m_phone_input_simulator.Inputs)
            {
                if (input.phase == PhoneInputSimulator.PHASE_MOVED)
                    OnPlayerDrag();
                else if (input.phase != PhoneInputSimulator.PHASE_STATIONARY)
                    OnPlayerPress(input.phase == PhoneInputSimulator.PHASE_BEGAN);
            }
            m_phone_input_simulator.Inputs.Clear();
        }
        m_Music.Update();
        // dtms is the step in music time, not wall time: CurTime going from 5000 to 5016 gives 16.
        int dtms = m_Music.CurTime - m_LevelCountTime;
        m_LevelCountTime = m_Music.CurTime;
        // Recorded ops that are due are sent before the components and the state machine run, so
        // replayed results count in this same frame.
        m_record_player.update(m_LevelCountTime);
        foreach (CoreGameComponent comp in m_components)
            comp.UpdateComponent(dtms, m_LevelCountTime);
        m_MainProcedure.Update(dtms);
    }

    public virtual void LateUpdate(float t)
    {
        if (m_IsPause || IsOver)
            return;
        // Components get the frame time in rounded milliseconds: t = 0.0166 s becomes (int)(16.6 +
        // 0.5) = 17.
        foreach (CoreGameComponent comp in m_components)
            comp.LateUpdateComponent((int)(t * 1000 + 0.5f), m_LevelCountTime);
        m_PlayerActor.UpdateTianTianActor(m_LevelCountTime / 1000f, t);
        m_UIMng.ShowStatistics(m_StatisticInfo);
        // Progress is song time divided by EndTime, or 0 when EndTime is not positive, which
        // avoids a division by zero. For example, 45000 of 90000 shows 0.5.
        m_UIMng.SetProgressPercent(GameInfo.Level.EndTime > 0 ? (float)m_LevelCountTime / GameInfo.Level.EndTime : 0);
        setConditionTextColor(m_Cond.CanThroughLevel(false));
    }

    public virtual void ShowPausePanel()
    {
        Pause();
        // Only one panel is shown, chosen in the order replay, challenge, world match, normal.
        // Each mode's panel exists only if Init created it.
        if (m_ReplayPausePanel != null)
            m_ReplayPausePanel.ShowPanel();
        else if (m_ChallengePausePanel != null)
            m_ChallengePausePanel.ShowPanel();
        else if (m_WorldMatchPausePanel != null)
            m_WorldMatchPausePanel.ShowPanel();
        else
            m_PausePanel.ShowPanel();
    }

    public virtual void Pause()
    {
        m_IsPause = true;
        m_Music.Pause();
        m_CameraMng.Pause();
    }

    // 暂停后继续
    public void Resume()
    {
        m_IsPause = false;
        m_Music.Play();
        m_CameraMng.Resume();
    }

    public void StopMusic()
    {
        m_Music.Pause();
    }

    public void AddComponent(CoreGameComponent comp)
    {
        m_components.Add(comp);
    }

    // 把统计, 过关与道具填进 CommonUIInfo.ResultInfo
    public virtual void FillGameResult()
    {
        // A fresh GameResult replaces the shared one first, because FillResult writes into
        // CommonUIInfo.Instance.ResultInfo.
        CommonUIInfo.Instance.ResultInfo = new GameResult();
        GameResult result = CommonUIInfo.Instance.ResultInfo;
        m_StatisticInfo.FillResult();
        result.LevelScore = result.SongScore;
        // Passing needs HP above 0 and a Yes from the condition's final check (argument true).
        result.IsThroughLevel = m_StatisticInfo.HP > 0 && m_Cond.CanThroughLevel(true) == LevelCondition.CanThrough.Yes;
        result.ConditionDesc = m_Cond.GetDescription();
        // Item effects adjust the result after score, combo and rank are already filled in.
        m_EffectMng.handleResultInfo();
        m_EffectMng.FillUsedEffectItem();
    }

    // 关卡文件没有节拍数: 舞蹈按每分钟 120 拍推进 (每小节 2 秒)
    private const float DANCE_BPM = 120f;

    private void StartGame()
    {
        m_Music.Play();
        m_PlayerActor.DanceController.LoopDance = true;
        // The shuffled show actions loop at the fixed BPM, starting from action 0.
        m_PlayerActor.DanceController.SetActions(m_show_action_list.ConvertAll(a => a.action), DANCE_BPM);
        m_PlayerActor.DanceController.StartAction(0);
        // Challenge mode runs the camera sequence; other modes switch straight to the game camera.
        if (m_is_challenge_mode)
            m_CameraMng.StartCameraSeq();
        else
            m_CameraMng.ActivateCamera(CameraType.Game);
        foreach (CoreGameComponent comp in m_components)
            comp.StartComponent();
        m_SoundMng.PlaySoundEffect(InGameSoundEffect.Start_321);
    }

    public virtual void StopGame()
    {
        // The IsOver guard makes any second call a no-op, so the result is filled and the end
        // sounds play only once.
        if (IsOver)
            return;
        IsOver = true;
        StopMusic();
        m_NoteMng.StopAllNotes();
        foreach (CoreGameComponent comp in m_components)
            comp.StopComponent();
        // The result is filled after the components stop, and the sound checks below read MaxCombo
        // and IsThroughLevel from it.
        FillGameResult();
        m_PlayerActor.DanceController.StopAction();
        m_PlayerActor.PlayAction(m_result_action_list[0].action, 0.1f);
        m_EffectMng.GameEnd();
        // The All Combo sound needs the best combo to equal the level's note count, for example
        // 350 of 350.
        if (CommonUIInfo.Instance.ResultInfo.MaxCombo == GameInfo.Level.Notes.Count)
            m_SoundMng.PlaySoundEffect(InGameSoundEffect.AllCombo);
        if (CommonUIInfo.Instance.ResultInfo.IsThroughLevel)
            m_SoundMng.PlaySoundEffect(InGameSoundEffect.Accomplished);
    }

    public void ShowEmptyClick(bool show, Vector2 pos)
    {
        // The empty-click effect is created on first use. EmptyDrag only moves an effect that
        // already exists.
        if (m_EmptyClickEffect == null)
            m_EmptyClickEffect = new EffectObject();
        m_EmptyClickEffect.gameObject.SetActive(show);
        m_EmptyClickEffect.gameObject.transform.position = new Vector3(pos.x, pos.y, 0);
    }

    public void EmptyDrag(Vector2 pos)
    {
        if (m_EmptyClickEffect != null)
            m_EmptyClickEffect.gameObject.transform.position = new Vector3(pos.x, pos.y, 0);
    }

    public void OnPlayerPress(bool is_press)
    {
        if (!m_IsPause && !IsOver)
            m_NoteMng.OnPlayerPress(is_press);
    }

    /// <summary>
    /// Only a BallNoteMng handles drags; for other note managers a drag does nothing.
    /// </summary>
    public void OnPlayerDrag()
    {
        BallNoteMng ball = m_NoteMng as BallNoteMng;
        if (ball != null && !m_IsPause && !IsOver)
            ball.OnPlayerDrag();
    }

    protected void Viber()
    {
        m_ViberCount++;
    }

    public void notifyStateChange(GameStateType state)
    {
        WriteDebugLine("state " + state);
        if (state == GameStateType.Over)
            StopGame();
    }

    // 调试信息只留最近的 DEBUG_LINES 行
    private const int DEBUG_LINES = 20;
    /// <summary>
    /// Keeps a sliding window: the 21st line pushes out the first, so at most 20 lines remain.
    /// </summary>
    public void WriteDebugLine(string info)
    {
        debug_info.Enqueue(info);
        if (debug_info.Count > DEBUG_LINES)
            debug_info.Dequeue();
    }

    /// <summary>
    /// Unlike Pause, this does not set m_IsPause, so Update and UpdatePlaying keep running while
    /// the relive panel is up.
    /// </summary>
    protected void ShowRelivePanel()
    {
        m_Music.setPauseLogic(true);
        m_relive_panel.ShowPanel();
    }

    public void playerRelive()
    {
        // Adds MAX_HP, which AddHP clamps to 100, then releases the music logic hold set by
        // ShowRelivePanel.
        m_StatisticInfo.AddHP(GameStatistics.MAX_HP);
        m_Music.setPauseLogic(false);
    }

    public void handleSpecialOp(SpecialOpType type, int param)
    {
        WriteDebugLine("special op " + type + " " + param);
        // During live play this only records the op; the recorder skips recording during a replay.
        m_record_player.handleSpecialOpEvent(type, param);
        // 回放: 录下的复活照样复活, 放弃则这局结束
        if (m_is_replay_mode && type == SpecialOpType.Relive)
            playerRelive();
        else if (m_is_replay_mode)
            StopGame();
    }

    protected void setConditionTextColor(LevelCondition.CanThrough res)
    {
        m_UIMng.SetConditionState(res);
    }

    // 展示动作: 本地已有的舞蹈动作 (dance_ 开头; 待机、结算等动作不算); 结算动作: 按玩家性别取; 各按随机权重排序, 排在前面的先做
    private void initActionList()
    {
        m_show_action_list = new List<RandomAction>();
        m_result_action_list = new List<RandomAction>();
        foreach (string action in GameWorld.Instance.m_ActionMng.GetExistActions().FindAll(a => a.StartsWith("dance_")))
            m_show_action_list.Add(new RandomAction(action));
        bool female = DataManager.Instance.CharInfo.profile_sex == (int)Gender.Female;
        List<string> results = female ? CommonInfo.Instance.ResultPanleActionsFemale : CommonInfo.Instance.ResultPanleActionsMale;
        foreach (string action in results)
            m_result_action_list.Add(new RandomAction(action));
        // Sorting by each entry's random key shuffles both lists.
        m_show_action_list.Sort(new RandomActionCompare());
        m_result_action_list.Sort(new RandomActionCompare());
        // 结算动作记进录像; 回放做录下的那个
        if (m_is_replay_mode)
            m_result_action_list.Insert(0, new RandomAction(results[m_record_player.ResultRandomAction]));
        else
            m_record_player.ResultRandomAction = results.IndexOf(m_result_action_list[0].action);
    }

    public void showHideCharmPanel(bool is_show)
    {
        m_charm_panel.ShowHidePanel(is_show);
    }

    // 道具等加分时显示得分数字
    public void DrawNoteEffect2(int val)
    {
        // Adds directly to the score, without the combo or fever ratios.
        m_StatisticInfo.AddScore(val);
    }

    public void GetPlayerInfo1(out byte[] NoteSeq, out int Org, out int Enc)
    {
        NoteSeq = null;
        Org = 0;
        Enc = 0;
    }

    public void NoticeCharmPanelTweenEnd()
    {
        m_charm_panel.TweenEnd();
    }

    public bool IsGamePause()
    {
        return m_IsPause;
    }

    public string DebugInfo()
    {
        return debug_info == null ? "" : string.Join("\n", debug_info);
    }

    public float GetGameCurTime()
    {
        // Song time in milliseconds as a float; RecordPlayer casts it back to int before
        // converting it to frames.
        return m_LevelCountTime;
    }

    public bool IsGameOver()
    {
        return IsOver;
    }

    public bool isChallengeMode()
    {
        return m_is_challenge_mode;
    }

    public TencentGameEndData GetTencentEndData()
    {
        return null;
    }

    public int GetSongScore()
    {
        return m_StatisticInfo.Score;
    }

    // 关卡得分即歌曲得分 (同 FillGameResult)
    public int GetLevelScore()
    {
        return m_StatisticInfo.Score;
    }

    public List<byte> GetFTT()
    {
        return FTimeData;
    }
}

internal class RandomAction
{
    public int random;
    public string action;

    public RandomAction(string tmp_action)
    {
        action = tmp_action;
        // Random key in [0, int.MaxValue); Unity's integer Range excludes the maximum.
        random = Random.Range(0, int.MaxValue);
    }
}

internal partial class RandomActionCompare : IComparer<RandomAction>
{
    public RandomActionCompare()
    {
    }

    public int Compare(RandomAction x, RandomAction y)
    {
        // Ascending key order; entries with equal keys may end up in either order, because
        // List.Sort is not stable.
        return x.random.CompareTo(y.random);
    }
}
