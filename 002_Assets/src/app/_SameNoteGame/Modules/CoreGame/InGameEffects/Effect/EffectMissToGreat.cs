using Amib.Threading;
using UnityEngine;

public class EffectMissToGreat : InGameEffectBase
{
    private void HandleNoteResult(ref NoteResult result)
    {
    }
}
