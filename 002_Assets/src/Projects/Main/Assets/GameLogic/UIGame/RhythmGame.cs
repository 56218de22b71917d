/*
 * A CoreGame variant that supplies the single-game camera, RhythmNoteMng, and a sound manager that
 * plays background tracks from an XML file next to the stage file. Init adds a handler that shows
 * each note result at Vector2.zero. Pause does nothing when the game is already paused or over.
 */
using UnityEngine;

using VelneVia.Services;
using DataConfig;

public class RhythmGame : CoreGame
{
    public RhythmGame()
        : base()
    {
    }

    public override void Init()
    {
        base.Init();
        EventMng.NoteResultEvent += delegate(GameNote note, NoteResult result, object param) { m_UIMng.PlayResult(result, Vector2.zero); };
    }

    protected override CoreGameCameraMng CreateCameraMng()
    {
        return new SingleGameCameraMng(this);
    }

    protected override CoreGameNoteManager CreateNoteMng()
    {
        return new RhythmNoteMng(this);
    }

    protected override CoreGameSoundEffectMng CreateSoundEffectMng()
    {
        return new RhythmSoundEffectMng(this);
    }

    public override void Update(float t)
    {
        base.Update(t);
	}

    public override void LateUpdate(float t)
    {
        base.LateUpdate(t);
    }
    
    public override void Pause()
    {
        if (m_IsPause || IsOver)
            return;

        base.Pause();
    }
}
