/*
 * Runs the ball (catcher) game. SingleGame supplies a BallNoteMng, a BallSoundEffectMng and the
 * single-game camera, and adds NakedScore to the shared result. BallNoteMng tracks one touch, id
 * 0. A press catches the first activated note, or records an empty touch when none is available;
 * dragging during an empty touch tries the catch again. Each late update shows or hides the
 * empty-click effect from that record.
 */
using UnityEngine;
using System.Collections.Generic;

// 接收物流程类
public class BallNoteMng : CoreGameNoteManager
{
    /// <summary>
    /// Maps a finger id to the note it holds; only id 0 is used here.
    /// </summary>
    protected Dictionary<int, GameNote> m_TouchNotes = null;
    /// <summary>
    /// Finger ids pressed with no note to catch. AddEmptyTouch keeps the list free of duplicates.
    /// </summary>
    protected List<int> m_EmptyTouchs = null;

    public BallNoteMng(CoreGame game)
        : base(game)
    {
        m_TouchNotes = new Dictionary<int, GameNote>();
        m_EmptyTouchs = new List<int>();
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
        // The base work runs first, then the empty-click effect is refreshed from this frame's
        // touches.
        base.LateUpdateComponent(dtms, timeStamp);
        CheckEmptyEffect();
    }

    // 按着的手指接住最早到达的球; 没有球则是空按
    public void CheckNoteInput()
    {
        // CheckNotesAvailable refreshes m_ActivatedNotes before it is read. A caught press then
        // goes to the base handler to be judged.
        CheckNotesAvailable();
        if (m_ActivatedNotes.Count == 0)
        {
            AddEmptyTouch(0);
            return;
        }
        RemoveEmptyTouch(0);
        // Overwrites any note that finger 0 already held.
        m_TouchNotes[0] = m_ActivatedNotes[0];
        base.OnPlayerPress(true);
    }

    public override void OnPlayerPress(bool is_press)
    {
        if (is_press)
            CheckNoteInput();
        else
        {
            // A release only clears finger 0's held note and empty touch here.
            m_TouchNotes.Remove(0);
            RemoveEmptyTouch(0);
        }
    }

    // 空按着拖动时, 到达的球也能接住
    public void OnPlayerDrag()
    {
        // A drag while a note is already caught does nothing; only an empty touch retries the
        // catch.
        if (m_EmptyTouchs.Count > 0)
            CheckNoteInput();
    }

    protected void AddEmptyTouch(int fingerid)
    {
        if (!m_EmptyTouchs.Contains(fingerid))
            m_EmptyTouchs.Add(fingerid);
    }

    protected void RemoveEmptyTouch(int finderid)
    {
        m_EmptyTouchs.Remove(finderid);
    }

    protected void CheckEmptyEffect()
    {
        // The effect shows while any finger is an empty touch, always at Vector2.zero.
        m_CoreGame.ShowEmptyClick(m_EmptyTouchs.Count > 0, Vector2.zero);
    }
}

// 接收物游戏声音管理
public class BallSoundEffectMng : CoreGameSoundEffectMng
{
    public BallSoundEffectMng()
    {
    }
}

// 接收物游戏
public class SingleGame : CoreGame
{
    public SingleGame()
        : base()
    {
    }

    public override void Init()
    {
        base.Init();
        // DrawNoteEffect runs for each note result: it shows the result and adds to naked_score.
        EventMng.NoteResultEvent += DrawNoteEffect;
    }

    protected override CoreGameCameraMng CreateCameraMng()
    {
        return new SingleGameCameraMng(this);
    }

    protected override CoreGameNoteManager CreateNoteMng()
    {
        return new BallNoteMng(this);
    }

    protected override CoreGameSoundEffectMng CreateSoundEffectMng()
    {
        return new BallSoundEffectMng();
    }

    public override void Update(float t)
    {
        base.Update(t);
   }

    public override void LateUpdate(float t)
    {
        base.LateUpdate(t);
    }

    // 暂停
    public override void Pause()
    {
        base.Pause();
    }

    void DrawNoteEffect(GameNote note, NoteResult result, object param)
    {
        m_UIMng.PlayResult(result, Vector2.zero);
        CalNakedScore(result);
    }
    private int naked_score;
    // 不计道具与 fever 的分数
    private void CalNakedScore(NoteResult ret)
    {
        // The table is indexed by the enum's integer value, so RESULT_SCORE needs an entry for
        // every NoteResult that can occur.
        naked_score += GameStatistics.RESULT_SCORE[(int)ret];
    }

    public override void FillGameResult()
	{
        // NakedScore is written after the base has filled the rest of ResultInfo.
        base.FillGameResult();
        CommonUIInfo.Instance.ResultInfo.NakedScore = naked_score;
	}
}
