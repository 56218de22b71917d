/*
 * Note manager for rhythm games; its late update only calls the base CoreGameNoteManager.
 */
using UnityEngine;

public class RhythmNoteMng : CoreGameNoteManager
{
    public RhythmNoteMng(CoreGame game)
        : base(game)
    {
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
        base.LateUpdateComponent(dtms, timeStamp);
    }
}
