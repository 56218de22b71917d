/*
 * Passes each note result, as its enum number, through the item's calculators on the manager's
 * note-result event, so a miss can become a great.
 */
using Amib.Threading;
using UnityEngine;

public class EffectMissToGreat : InGameEffectBase
{
    public EffectMissToGreat(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.NoteResultMissToGreat, game, mng)
    {
        mng.NoteResultEvent += HandleNoteResult;
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorMissToGreat();
    }

    private void HandleNoteResult(ref NoteResult result)
    {
        result = (NoteResult)HandleValue((int)result);
    }
}
