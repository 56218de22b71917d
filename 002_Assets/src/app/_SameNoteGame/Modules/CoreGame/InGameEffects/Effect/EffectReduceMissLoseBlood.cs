using Amib.Threading;
using UnityEngine;

internal class EffectReduceMissLoseBlood : InGameEffectBase
{
    private void hanldeLoseBlood(ref float lose_blood)
    {
    }
}
