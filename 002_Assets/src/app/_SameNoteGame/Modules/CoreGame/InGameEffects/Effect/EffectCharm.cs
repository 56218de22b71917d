using Amib.Threading;

internal class CalculatorCharmIncrease : EffectCalculator
{
    private int charm_increase;

    public CalculatorCharmIncrease()
    {
    }

    public override void Init(InGameEffectData data)
    {
    }
}
