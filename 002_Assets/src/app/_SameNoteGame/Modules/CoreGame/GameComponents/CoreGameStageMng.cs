using UnityEngine;

public class CoreGameStageMng : CoreGameComponent
{
    private CoreGame m_CoreGame;
    private GameObject mStage;

    public CoreGameStageMng(CoreGame game)
    {
    }

    public void InitStage()
    {
    }

    private void LoadStageCallback(string path, string name, object obj, object param)
    {
    }

    public void StageActiveFever(bool active)
    {
    }
}
