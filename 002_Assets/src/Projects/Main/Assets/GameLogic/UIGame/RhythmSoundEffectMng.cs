using System.Collections.Generic;
using UnityEngine;

using DataConfig;

internal class RhythmBGSoundTrack
{
    private SoundEffectGroup m_Sounds;

    private List<int> m_TimeToPlaySounds;

    public RhythmBGSoundTrack(SoundEffectSeqData data)
    {

    }

    public void UpdateTime(int cur_time)
    {
    }
}

public class RhythmSoundEffectMng : CoreGameSoundEffectMng
{
    private RhythmGame m_Game;

    private List<RhythmBGSoundTrack> m_SoundTracks;

    public RhythmSoundEffectMng(RhythmGame game)
    {
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
    }
}
