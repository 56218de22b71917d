/*
 * Passes the health lost through its calculators on the manager's reduce-lose-blood event, after
 * any no-lose-blood handlers have changed it.
 */
using Amib.Threading;
using UnityEngine;

internal class EffectReduceMissLoseBlood : InGameEffectBase
{
    public EffectReduceMissLoseBlood(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.MissLoseBloodReduceX, game, mng)
    {
        mng.ReduceLoseBloodEvent += hanldeLoseBlood;
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorReduceMissLoseBlood();
    }

    private void hanldeLoseBlood(ref float lose_blood)
    {
        lose_blood = HandleValue(lose_blood);
    }
}
