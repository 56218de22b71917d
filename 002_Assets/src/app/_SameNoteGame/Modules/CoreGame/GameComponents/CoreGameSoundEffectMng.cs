/*
 * Creates one sound group per InGameSoundEffect value, named by the sound folder plus the value's
 * name, and plays a group on request; each group rotates through its copies so the same sound can
 * overlap.
 */
using System.Collections.Generic;
using GameSound;

public class CoreGameSoundEffectMng : CoreGameComponent
{
    protected Dictionary<InGameSoundEffect, SoundEffectGroup> m_SoundEffects;

    // 游戏内音效所在的目录, 文件名即音效名
    private const string SOUND_PATH = "Sound/InGame/";

    public CoreGameSoundEffectMng()
    {
        m_SoundEffects = new Dictionary<InGameSoundEffect, SoundEffectGroup>();
        foreach (InGameSoundEffect type in System.Enum.GetValues(typeof(InGameSoundEffect)))
        {
            SoundEffectGroup group = new SoundEffectGroup();
            // Example: the FeverTime value gives "Sound/InGame/FeverTime".
            group.Init(SOUND_PATH + type);
            m_SoundEffects[type] = group;
        }
    }

    public void PlaySoundEffect(InGameSoundEffect type)
    {
        m_SoundEffects[type].Play();
    }
}

public class SoundEffectGroup
{
    private int index;
    private List<SoundEffect> m_Sounds;

    public SoundEffectGroup()
    {
        m_Sounds = new List<SoundEffect>();
    }

    // 同一音效备 num 份, 轮流播放以便重叠
    public void Init(string sound_path, int num = 1)
    {
        for (int i = 0; i < num; i++)
            m_Sounds.Add(new UnityEngine.GameObject(sound_path).AddComponent<SoundEffect>());
    }

    public void SetVol(float vol)
    {
        foreach (SoundEffect sound in m_Sounds)
            sound.volume = vol;
    }

    public void Play()
    {
        m_Sounds[index].Play();
        // Example: with three copies, plays use copies 0, 1, 2 and then 0 again; Init must have
        // added at least one copy before Play.
        index = (index + 1) % m_Sounds.Count;
    }
}
