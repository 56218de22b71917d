using UnityEngine;

public class CoreGameRelivePanel : CoreGameComponent
{
    private CoreGame m_game;
    private bool m_is_waitfor;
    private EncryptInt m_relive_count;
    private EncryptInt m_relive_count2;
    private int relive_consume_num;
    private EffectObject mResumeEffect;
    private int m_TimeCount;
    private int m_EffectLength;
    private bool m_BeginCount;

    public CoreGameRelivePanel(CoreGame game)
    {
    }

    public void OnGiveUp()
    {
    }

    private void OnPlayerReliveReply(int ret)
    {
    }

    public void OnRelive()
    {
    }

    public void ShowPanel()
    {
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }
}
