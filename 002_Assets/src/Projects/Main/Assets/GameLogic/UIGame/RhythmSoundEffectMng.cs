/*
 * Plays a stage's timed background sounds. The manager loads an XML file next to the stage file
 * into one RhythmBGSoundTrack per sound sequence. Each late update passes the game's current time
 * to every track, and a track plays its sound once for each queued time reached, then removes that
 * time.
 */
using System.Collections.Generic;
using UnityEngine;

using DataConfig;

internal class RhythmBGSoundTrack
{
    private SoundEffectGroup m_Sounds;

    /// <summary>
    /// Times are kept in the order of data.SoundSeq. Only the front entry is checked, so a time
    /// queued behind a later one plays only when that later one is reached.
    /// </summary>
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
        // Several sounds can play in one call when a frame passes several times. For example,
        // times 100, 200 and 900 at cur_time 250 play twice and leave 900.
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

    // 关卡的背景音轨: 关卡文件旁的同名 .xml, 没有则不放
    const string TRACK_PATH = "Data/Stage/";

    public RhythmSoundEffectMng(RhythmGame game)
    {
        m_Game = game;
        m_SoundTracks = new List<RhythmBGSoundTrack>();
        // The stage's extension is swapped, so a.txt looks for Data/Stage/a.xml. Without that file
        // the track list stays empty.
        string path = TRACK_PATH + System.IO.Path.ChangeExtension(game.GameInfo.StageFileName, ".xml");
        if (!System.IO.File.Exists(path))
            return;
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.Load(path);
        BGSoundEffect bg = new BGSoundEffect();
        bg.Parse(doc.DocumentElement);
        foreach (SoundEffectSeqData data in bg.SoundTracks)
            m_SoundTracks.Add(new RhythmBGSoundTrack(data));
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
        // Times are compared against the game's own current time, cast to int, not against the
        // frame delta.
        foreach (RhythmBGSoundTrack track in m_SoundTracks)
            track.UpdateTime((int)m_Game.GetGameCurTime());
    }
}
