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
    protected int m_LevelCountTime;
    protected int m_LevelPreTime;
    protected bool m_IsPause;
    protected int m_LevelCurBar;
    protected RecordPlayer m_record_player;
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
    private List<CoreGameComponent> m_components;
    private GameEventMng m_EventMng;
    private EffectObject m_EmptyClickEffect;
    private int m_ViberCount;
    private Queue<string> debug_info;
    private List<RandomAction> m_show_action_list;
    private List<RandomAction> m_result_action_list;
    private List<byte> FTimeData;
    private List<byte> SeqReportServer;
    private int CheckVarOrg;
    private int CheckVarEncrypt;

    public CoreGame()
    {
    }

    public bool isUseInputSimulator
    {
        set
        {
        }
    }

    public PuppetActor ChallengeRightPlayer
    {
        set
        {
        }
    }

    protected abstract CoreGameCameraMng CreateCameraMng();
    protected abstract CoreGameNoteManager CreateNoteMng();
    public virtual void Release()
    {
    }

    public virtual void Init()
    {
    }

    protected abstract CoreGameSoundEffectMng CreateSoundEffectMng();

    public virtual void FixUpdate()
    {
    }

    public virtual void Update(float t)
    {
    }

    public virtual void LateUpdate(float t)
    {
    }

    public virtual void ShowPausePanel()
    {
    }

    public virtual void Pause()
    {
    }

    public void StopMusic()
    {
    }

    public void AddComponent(CoreGameComponent comp)
    {
    }

    public virtual void FillGameResult()
    {
    }

    private void StartGame()
    {
    }

    public virtual void StopGame()
    {
    }

    public void ShowEmptyClick(bool show, Vector2 pos)
    {
    }

    public void EmptyDrag(Vector2 pos)
    {
    }

    public void OnPlayerPress(bool is_press)
    {
    }

    public void OnPlayerDrag()
    {
    }

    protected void Viber()
    {
    }

    public void notifyStateChange(GameStateType state)
    {
    }

    public void WriteDebugLine(string info)
    {
    }

    protected void ShowRelivePanel()
    {
    }

    public void playerRelive()
    {
    }

    public void handleSpecialOp(SpecialOpType type, int param)
    {
    }

    protected void setConditionTextColor(LevelCondition.CanThrough res)
    {
    }

    private void initActionList()
    {
    }

    public void showHideCharmPanel(bool is_show)
    {
    }

    public void DrawNoteEffect2(int val)
    {
    }

    public void GetPlayerInfo1(out byte[] NoteSeq, out int Org, out int Enc)
    {
        NoteSeq = null;
        Org = 0;
        Enc = 0;
    }

    public void NoticeCharmPanelTweenEnd()
    {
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
        return 0;
    }

    public int GetLevelScore()
    {
        return 0;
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
    }
}

internal partial class RandomActionCompare : IComparer<RandomAction>
{
    public RandomActionCompare()
    {
    }

    public int Compare(RandomAction x, RandomAction y)
    {
        return x.random.CompareTo(y.random);
    }
}
