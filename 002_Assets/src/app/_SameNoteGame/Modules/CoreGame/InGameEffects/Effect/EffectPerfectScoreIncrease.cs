/*
 * Passes a perfect note's score through the item's calculators on the manager's perfect-score
 * event, truncating the result to an int.
 */
using Amib.Threading;
using UnityEngine;

internal class EffectPerfectScoreIncrease : InGameEffectBase
{
    public EffectPerfectScoreIncrease(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.PerfectScoreIncrease, game, mng)
    {
        mng.PerfectScoreEvent += HandlePerfectScore;
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorPerfectScoreIncrease();
    }

    private void HandlePerfectScore(ref int score)
    {
        score = (int)HandleValue(score);
    }
}
