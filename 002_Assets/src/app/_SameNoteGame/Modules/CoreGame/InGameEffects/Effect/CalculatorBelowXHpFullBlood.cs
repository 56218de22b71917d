using Amib.Threading;

internal class CalculatorBelowXHpFullBlood : EffectCalculator
{
    private float m_percent;

    public CalculatorBelowXHpFullBlood()
    {
    }

    public override void Calculate(string param_in, out string result_out)
    {
        result_out = null;
    }

    public override void Init(InGameEffectData data)
    {
    }
}
