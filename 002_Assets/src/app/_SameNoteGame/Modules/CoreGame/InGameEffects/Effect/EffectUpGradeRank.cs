using Amib.Threading;
using UnityEngine;

internal class EffectUpGradeRank : InGameEffectBase
{
    private void HandleRankUp(ref int rank)
    {
    }
}
