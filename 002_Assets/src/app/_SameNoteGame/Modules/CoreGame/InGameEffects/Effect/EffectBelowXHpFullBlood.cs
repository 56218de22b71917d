/*
 * Refills health through its calculators: the handler passes current health over maximum health,
 * and a result of 1 becomes full health, so 20 of 100 can become 100.
 */
using Amib.Threading;

internal class EffectBelowXHpFullBlood : InGameEffectBase
{
    public EffectBelowXHpFullBlood(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.BelowXHpFullBlood, game, mng)
    {
        mng.BloodRefreshEvent += HanldeBlood;
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorBelowXHpFullBlood();
    }

    private void HanldeBlood(ref float cur_blood, int max_blood)
    {
        cur_blood = HandleValue(cur_blood / max_blood) * max_blood;
    }
}
