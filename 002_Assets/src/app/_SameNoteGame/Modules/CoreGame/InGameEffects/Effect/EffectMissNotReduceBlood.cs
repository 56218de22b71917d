/*
 * Passes the health lost through its calculators on the manager's no-lose-blood event, which runs
 * before the reduce-lose-blood event.
 */
using Amib.Threading;
using UnityEngine;

internal class EffectMissNotReduceBlood : InGameEffectBase
{
    public EffectMissNotReduceBlood(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.MissNotReduceBlood, game, mng)
    {
        mng.NoLoseBloodEvent += HandleLoseBlood;
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorMissNoReduceBlood();
    }

    private void HandleLoseBlood(ref float lose_blood)
    {
        lose_blood = HandleValue(lose_blood);
    }
}
