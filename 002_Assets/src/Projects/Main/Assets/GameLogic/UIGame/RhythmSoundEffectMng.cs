using System.Collections.Generic;
using UnityEngine;

using DataConfig;

internal class RhythmBGSoundTrack
{
    private SoundEffectGroup m_Sounds;

    private List<int> m_TimeToPlaySounds;

    public RhythmBGSoundTrack(SoundEffectSeqData data)
    {
        m_Sounds = new SoundEffectGroup();
        m_Sounds.Init(data.EffectPath, 2);
        m_TimeToPlaySounds = new List<int>();
        foreach (SoundEffectNode node in data.SoundSeq)
            m_TimeToPlaySounds.Add(node.Time);
    }

    // 到了时间的音依次播放
    public void UpdateTime(int cur_time)
    {
        while (m_TimeToPlaySounds.Count > 0 && m_TimeToPlaySounds[0] <= cur_time)
        {
            m_Sounds.Play();
            m_TimeToPlaySounds.RemoveAt(0);
        }
    }
}

public class RhythmSoundEffectMng : CoreGameSoundEffectMng
{
    private RhythmGame m_Game;

    private List<RhythmBGSoundTrack> m_SoundTracks;

    public RhythmSoundEffectMng(RhythmGame game)
    {
        m_Game = game;
        m_SoundTracks = new List<RhythmBGSoundTrack>();
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
        foreach (RhythmBGSoundTrack track in m_SoundTracks)
            track.UpdateTime((int)m_Game.GetGameCurTime());
    }
}
