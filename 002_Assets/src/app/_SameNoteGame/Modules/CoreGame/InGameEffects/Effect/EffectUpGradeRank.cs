/*
 * Passes the rank value through the item's calculators on the manager's get-rank event, truncating
 * the result to an int.
 */
using Amib.Threading;
using UnityEngine;

internal class EffectUpGradeRank : InGameEffectBase
{
    public EffectUpGradeRank(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.UpGradeRank, game, mng)
    {
        mng.GetRankEvent += HandleRankUp;
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorUpGradeRank();
    }

    private void HandleRankUp(ref int rank)
    {
        rank = (int)HandleValue(rank);
    }
}
