using Amib.Threading;

internal class CalculatorGoldIncrease : EffectCalculator
{
    public CalculatorGoldIncrease()
    {
    }

    public override void Init(InGameEffectData data)
    {
    }
}
