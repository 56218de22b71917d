public class FeverTimeMng : CoreGameComponent
{
    private CoreGame m_Game;
    private int m_FeverEnergy;
    private bool m_FeverActivated;
    private int m_FeverTimeCount;
    private EffectObject m_WenziEffect;
    private readonly int FeverTime;

    public FeverTimeMng(CoreGame game)
    {
    }

    private void ActivateFeverTime(bool act)
    {
    }

    private void DrawNoteEffect(GameNote note, NoteResult result, object param)
    {
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    public override void StartComponent()
    {
    }
}
