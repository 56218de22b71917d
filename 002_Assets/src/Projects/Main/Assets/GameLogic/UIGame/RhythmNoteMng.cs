using UnityEngine;

public class RhythmNoteMng : CoreGameNoteManager
{

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
    }
}
