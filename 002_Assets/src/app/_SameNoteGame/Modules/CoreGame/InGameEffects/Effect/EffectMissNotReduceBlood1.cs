using Amib.Threading;
using UnityEngine;

internal class EffectMissNotReduceBlood : InGameEffectBase
{
    private void HandleLoseBlood(ref float lose_blood)
    {
    }
}
