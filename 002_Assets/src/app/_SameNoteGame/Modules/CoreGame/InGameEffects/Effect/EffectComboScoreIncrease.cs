/*
 * Passes the combo score ratio through the item's calculators when the effect manager raises the
 * combo-ratio event, which the constructor subscribes to.
 */
using Amib.Threading;
using UnityEngine;

internal class EffectComboScoreIncrease : InGameEffectBase
{
    public EffectComboScoreIncrease(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.ComboScoreIncrease, game, mng)
    {
        mng.ComboRatioEvent += handleComboRatio;
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorComboScoreIncrease();
    }

    private void handleComboRatio(ref float ratio)
    {
        ratio = HandleValue(ratio);
    }
}
