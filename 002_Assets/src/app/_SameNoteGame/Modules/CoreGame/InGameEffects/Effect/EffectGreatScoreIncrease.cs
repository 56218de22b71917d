using Amib.Threading;
using UnityEngine;

internal class EffectGreatScoreIncrease : InGameEffectBase
{
    private void handleGreatScore(ref int score)
    {
    }
}
