using Amib.Threading;
using UnityEngine;

public class EffectGreatToPerfect : InGameEffectBase
{
    private void HandleNoteResult(ref NoteResult result)
    {
    }
}
