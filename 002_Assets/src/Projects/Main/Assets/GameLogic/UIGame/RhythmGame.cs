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
    }

    public override void Update(float t)
    {
	}

    public override void LateUpdate(float t)
    {
    }
    
    public override void Pause()
    {
        if (!run_state)
            return;

        base.Pause();
    }
}
