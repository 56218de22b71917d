/*
 * Passes a great note's score through the item's calculators on the manager's great-score event,
 * truncating the result back to an int.
 */
using Amib.Threading;
using UnityEngine;

internal class EffectGreatScoreIncrease : InGameEffectBase
{
    public EffectGreatScoreIncrease(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.GreatScoreIncrease, game, mng)
    {
        mng.GreatScoreEvent += handleGreatScore;
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorGreatScoreIncrease();
    }

    private void handleGreatScore(ref int score)
    {
        score = (int)HandleValue(score);
    }
}
