using Amib.Threading;

internal class CalculatorExpIncrease : EffectCalculator
{
    public CalculatorExpIncrease()
    {
    }

    public override void Init(InGameEffectData data)
    {
    }
}
