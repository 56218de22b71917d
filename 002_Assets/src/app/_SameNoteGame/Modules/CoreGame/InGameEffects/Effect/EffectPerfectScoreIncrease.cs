using Amib.Threading;
using UnityEngine;

internal class EffectPerfectScoreIncrease : InGameEffectBase
{
    private void HandlePerfectScore(ref int score)
    {
    }
}
