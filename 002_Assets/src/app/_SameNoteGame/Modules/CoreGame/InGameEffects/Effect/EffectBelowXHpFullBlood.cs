using Amib.Threading;

internal class EffectBelowXHpFullBlood : InGameEffectBase
{
    private void HanldeBlood(ref float cur_blood, int max_blood)
    {
    }
}
