/// <summary>
/// Tracks fever energy from note results and runs fever time. StartComponent subscribes to
/// EventMng's note results. Each non-miss result outside fever adds 10 energy, so ten hits reach
/// 100 and start fever, which sets the statistics' fever ratio to 2, shows the fever effects and
/// plays the fever sound. LateUpdateComponent drains the bar over 10000 ms (half full at 5000) and
/// then ends fever. Starting and ending fever both reset energy and time.
/// </summary>
public class FeverTimeMng : CoreGameComponent
{
    private CoreGame m_Game;
    private int m_FeverEnergy;
    private bool m_FeverActivated;
    private int m_FeverTimeCount;
    private EffectObject m_WenziEffect;
    private readonly int FeverTime;

    // 每个命中加 FEVER_ENERGY_PER_HIT 能量, 满 MAX_FEVER_ENERGY 进入 fever, 持续 FEVER_TIME 毫秒, 其间得分乘 FEVER_RATIO
    public const int MAX_FEVER_ENERGY = 100;
    public const int FEVER_ENERGY_PER_HIT = 10;
    public const int FEVER_TIME = 10000;
    public const float FEVER_RATIO = 2;

    public FeverTimeMng(CoreGame game)
    {
        m_Game = game;
        FeverTime = FEVER_TIME;
        m_WenziEffect = new EffectObject();
    }

    private void ActivateFeverTime(bool act)
    {
        m_FeverActivated = act;
        m_FeverTimeCount = 0;
        m_FeverEnergy = 0;
        m_WenziEffect.gameObject.SetActive(act);
        m_Game.Statistics.FeverTimeRatio = act ? FEVER_RATIO : 1;
        m_Game.UIMng.ActiveFeverEffect(act);
        m_Game.StageMng.StageActiveFever(act);
        if (act)
            m_Game.SoundMng.PlaySoundEffect(InGameSoundEffect.FeverTime);
    }

    private void DrawNoteEffect(GameNote note, NoteResult result, object param)
    {
        if (m_FeverActivated || result == NoteResult.NR_MISS)
            return;
        m_FeverEnergy += FEVER_ENERGY_PER_HIT;
        m_Game.UIMng.SetFeverPercent((float)m_FeverEnergy / MAX_FEVER_ENERGY);
        if (m_FeverEnergy >= MAX_FEVER_ENERGY)
            ActivateFeverTime(true);
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
        if (!m_FeverActivated)
            return;
        m_FeverTimeCount += dtms;
        m_Game.UIMng.SetFeverPercent(1 - (float)m_FeverTimeCount / FeverTime);
        if (m_FeverTimeCount >= FeverTime)
            ActivateFeverTime(false);
    }

    public override void StartComponent()
    {
        m_FeverEnergy = 0;
        // Each call adds another subscription, so calling it twice would count every hit twice.
        m_Game.EventMng.NoteResultEvent += DrawNoteEffect;
    }
}
