/*
 * Passes each note result, as its enum number, through the item's calculators on the manager's
 * note-result event, so a great can become a perfect.
 */
using Amib.Threading;
using UnityEngine;

public class EffectGreatToPerfect : InGameEffectBase
{
    public EffectGreatToPerfect(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.NoteResultGreatToPerfect, game, mng)
    {
        mng.NoteResultEvent += HandleNoteResult;
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorGreatToPerfect();
    }

    private void HandleNoteResult(ref NoteResult result)
    {
        result = (NoteResult)HandleValue((int)result);
    }
}
