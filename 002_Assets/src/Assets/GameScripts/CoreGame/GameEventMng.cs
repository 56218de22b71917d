using UnityEngine;

public class GameEventMng
{
    private bool m_is_normal_mode;
    private CoreGame m_game;
    private OnNoteResultGenerated m_note_result_handler;

    public GameEventMng(CoreGame game)
    {
    }

    public event OnNoteResultGenerated NoteResultEvent;

    public void setIsNormalMode(bool is_normal_mode)
    {
    }

    public void GenerateNoteResult(GameNote note, NoteResult result, object param, bool is_replay_event = false)
    {
    }

    public delegate void OnNoteResultGenerated(GameNote note, NoteResult result, object param);
}
