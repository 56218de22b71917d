using Amib.Threading;
using UnityEngine;

internal class EffectComboScoreIncrease : InGameEffectBase
{
    private void handleComboRatio(ref float ratio)
    {
    }
}
