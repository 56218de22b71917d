/*
 * Judges the player's presses against the level's notes. The constructor copies the notes with ids
 * equal to their list index. CheckNotesAvailable runs in each late update and before each press:
 * it activates notes once they are within the widest judge window and turns notes that have left
 * the window unjudged into misses. A press judges the earliest activated note by its distance from
 * the note's time, and each judgment goes to the game's EventMng.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoreGameNoteManager : CoreGameComponent
{
    protected CoreGame m_CoreGame;
    protected List<GameNote> m_GameNotes;
    protected List<GameNote> m_ActivatedNotes;
    protected bool m_Stop;
    private int m_IndicatorNum;

    // 判定窗口(毫秒): 按下与音符时间相差不超过第 i 个值得 Perfect1..4, Great; 过了 Great 窗口仍未按为 Miss
    public static readonly int[] JUDGE_WINDOWS = { 30, 60, 90, 120, 180 };

    public CoreGameNoteManager(CoreGame game)
    {
        m_CoreGame = game;
        m_GameNotes = new List<GameNote>();
        m_ActivatedNotes = new List<GameNote>();
        GenGameNotes();
    }

    // 进入判定窗口的音符激活; 过了窗口仍未判定的为 Miss
    protected void CheckNotesAvailable()
    {
        int now = (int)m_CoreGame.GetGameCurTime();
        int great = JUDGE_WINDOWS[JUDGE_WINDOWS.Length - 1];
        // Activation stops at the first note still too far ahead, so the level's notes must be in
        // time order.
        while (m_IndicatorNum < m_GameNotes.Count && m_GameNotes[m_IndicatorNum].Time - now <= great)
            m_ActivatedNotes.Add(m_GameNotes[m_IndicatorNum++]);
        // Only the front note is checked, so activated notes are missed in the order they were
        // activated.
        while (m_ActivatedNotes.Count > 0 && now - m_ActivatedNotes[0].Time > great)
            JudgeNote(m_ActivatedNotes[0], NoteResult.NR_MISS);
    }

    // 按关卡的音符生成本局的音符
    private void GenGameNotes()
    {
        foreach (GameNote level_note in m_CoreGame.GameInfo.Level.Notes)
        {
            GameNote note = new GameNote();
            note.Id = m_GameNotes.Count;
            note.Type = level_note.Type;
            note.Time = level_note.Time;
            m_GameNotes.Add(note);
        }
    }

    public void getIdList(NoteType type, List<int> list)
    {
        foreach (GameNote note in m_GameNotes)
        {
            if (note.Type == type)
                list.Add(note.Id);
        }
    }

    public GameNote GetNote(int id)
    {
        return m_GameNotes[id];
    }

    public void getNotesActivateTimeList(List<int> activate_time_list)
    {
        // Uses the same 180 ms lead that CheckNotesAvailable uses to activate a note.
        foreach (GameNote note in m_GameNotes)
            activate_time_list.Add(note.Time - JUDGE_WINDOWS[JUDGE_WINDOWS.Length - 1]);
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
        if (!m_Stop)
            CheckNotesAvailable();
    }

    // 按下: 判定最早激活的音符, 没有则是空按
    public virtual void OnPlayerPress(bool is_press)
    {
        if (!is_press || m_Stop)
            return;
        CheckNotesAvailable();
        if (m_ActivatedNotes.Count == 0)
        {
            m_CoreGame.ShowEmptyClick(true, Vector2.zero);
            return;
        }
        GameNote note = m_ActivatedNotes[0];
        int diff = System.Math.Abs((int)m_CoreGame.GetGameCurTime() - note.Time);
        int i = 0;
        // The note was just checked to lie within 180 ms, so the loop stops by index 4. Example:
        // 45 ms is over 30 but not over 60, so i is 1 and the result is NR_PERFECT_1 + 1; the
        // results after NR_PERFECT_1 must follow the windows' order.
        while (diff > JUDGE_WINDOWS[i])
            i++;
        JudgeNote(note, NoteResult.NR_PERFECT_1 + i);
    }

    protected void JudgeNote(GameNote note, NoteResult result)
    {
        m_ActivatedNotes.Remove(note);
        m_CoreGame.EventMng.GenerateNoteResult(note, result, null);
    }

    public void Pause()
    {
        m_Stop = true;
    }

    public void StopAllNotes()
    {
        m_Stop = true;
        m_ActivatedNotes.Clear();
    }
}
