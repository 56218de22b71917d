/*
 * Effect calculator whose Calculate ignores its input, sets m_IsUsed to true and always outputs
 * "0". Init only defers to the base class.
 */
using Amib.Threading;

internal class CalculatorMissNoReduceBlood : EffectCalculator
{
    public CalculatorMissNoReduceBlood()
    {
    }

    public override void Calculate(string param_in, out string result_out)
    {
        m_IsUsed = true;
        result_out = "0";
    }

    public override void Init(InGameEffectData data)
    {
        base.Init(data);
    }
}
