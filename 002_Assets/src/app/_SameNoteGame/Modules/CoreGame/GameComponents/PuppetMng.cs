using System.Collections.Generic;

public class PuppetMng : CoreGameComponent
{
    private CoreGame m_game;
    private List<PuppetActor> m_Puppets;

    public PuppetMng(CoreGame game)
    {
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    public void Pause()
    {
    }

    public override void Release()
    {
    }

    public override void StartComponent()
    {
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }
}
