/*
 * Charm item effect: it hooks no value, and its calculator stores Param1 and counts as used from
 * Init, so the item is reported as used whenever the used items are filled.
 */
using Amib.Threading;

internal class CalculatorCharmIncrease : EffectCalculator
{
    private int charm_increase;

    public CalculatorCharmIncrease()
    {
    }

    // 结算时加成, 用了就算
    public override void Init(InGameEffectData data)
    {
        base.Init(data);
        charm_increase = int.Parse(data.Param1);
        m_IsUsed = true;
    }
}

internal class EffectCharm : InGameEffectBase
{
    public EffectCharm(CoreGame game, InGameEffectMng mng)
        : base(InGameEffectType.RoleCharmIncrease, game, mng)
    {
    }

    protected override EffectCalculator CreateCalculator(InGameEffectSource source)
    {
        return new CalculatorCharmIncrease();
    }
}
