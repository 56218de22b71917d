/*
 * Gold item effect: it hooks no value, and its calculator counts as used from Init, so the item is
 * always reported as used.
 */
using Amib.Threading;

internal class CalculatorGoldIncrease : EffectCalculator
{
    public CalculatorGoldIncrease()
    {
    }

    // 结算时加成, 用了就算
    public override void Init(InGameEffectData data)
    {
        base.Init(data);
        m_IsUsed = true;
    }
}

internal class EffectGold : InGameEffectBase
{
    public EffectGold(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.GoldIncrease, game, mng)
    {
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorGoldIncrease();
    }
}
