using System.Collections.Generic;
using GameSound;

public class CoreGameSoundEffectMng : CoreGameComponent
{
    protected Dictionary<InGameSoundEffect, SoundEffectGroup> m_SoundEffects;

    public CoreGameSoundEffectMng()
    {
    }

    public void PlaySoundEffect(InGameSoundEffect type)
    {
    }
}

public class SoundEffectGroup
{
    private int index;
    private List<SoundEffect> m_Sounds;

    public SoundEffectGroup()
    {
    }

    public void Init(string sound_path, int num = 1)
    {
    }

    public void SetVol(float vol)
    {
    }
}
