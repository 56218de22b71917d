using Amib.Threading;

internal class CalculatorMissNoReduceBlood : EffectCalculator
{
    public CalculatorMissNoReduceBlood()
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
