/*
 * Routes note judgments. GenerateNoteResult lets the effect manager adjust a live result, stores
 * the result on the note and raises NoteResultEvent for subscribers such as statistics and the
 * recorder. After setIsNormalMode(false), live calls are dropped and only replayed results pass.
 */
using UnityEngine;

public class GameEventMng
{
    private bool m_is_normal_mode;
    private CoreGame m_game;
    private OnNoteResultGenerated m_note_result_handler;

    public GameEventMng(CoreGame game)
    {
        m_game = game;
        m_is_normal_mode = true;
    }

    public event OnNoteResultGenerated NoteResultEvent;

    public void setIsNormalMode(bool is_normal_mode)
    {
        m_is_normal_mode = is_normal_mode;
    }

    // 定下一个音符的结果并通知各方; 回放时只认回放的事件
    public void GenerateNoteResult(GameNote note, NoteResult result, object param, bool is_replay_event = false)
    {
        if (!m_is_normal_mode && !is_replay_event)
            return;
        // Replayed results were recorded after this adjustment, so adjusting them again would
        // apply item effects twice.
        if (!is_replay_event)
            m_game.EffectMng.handleNoteResult(ref result);
        note.Result = result;
        if (NoteResultEvent != null)
            NoteResultEvent(note, result, param);
    }

    public delegate void OnNoteResultGenerated(GameNote note, NoteResult result, object param);
}
