using System.Collections.Generic;
using UnityEngine;

public class CoreGameNoteManager : CoreGameComponent
{
    protected CoreGame m_CoreGame;
    protected List<GameNote> m_GameNotes;
    protected List<GameNote> m_ActivatedNotes;
    protected bool m_Stop;
    private int m_IndicatorNum;

    public CoreGameNoteManager(CoreGame game)
    {
    }

    protected void CheckNotesAvailable()
    {
    }

    private void GenGameNotes()
    {
    }

    public void getIdList(NoteType type, List<int> list)
    {
    }

    public void getNotesActivateTimeList(List<int> activate_time_list)
    {
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    public void Pause()
    {
    }

    public void StopAllNotes()
    {
    }
}
