/*
 * Turns up to Param1 great results into NR_PERFECT_1, counting them in an EncryptInt; with Param1
 * 2, the third great stays great.
 */
using Amib.Threading;
using UnityEngine;

public class CalculatorGreatToPerfect : EffectCalculator
{
    private EncryptInt m_counter;

    public CalculatorGreatToPerfect()
    {
    }

    public override void Calculate(string param_in, out string result_out)
    {
        Turn(param_in, out result_out, m_counter, NoteResult.NR_GREAT, NoteResult.NR_PERFECT_1);
    }

    public override void Init(InGameEffectData data)
    {
        base.Init(data);
        m_counter = new EncryptInt();
        m_counter.Value = int.Parse(data.Param1);
    }
}
