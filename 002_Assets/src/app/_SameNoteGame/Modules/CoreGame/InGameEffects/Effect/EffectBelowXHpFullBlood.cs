using Amib.Threading;

internal class EffectBelowXHpFullBlood : InGameEffectBase
{
    public EffectBelowXHpFullBlood(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.BelowXHpFullBlood, game, mng)
    {
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorBelowXHpFullBlood();
    }

    private void HanldeBlood(ref float cur_blood, int max_blood)
    {
    }
}
