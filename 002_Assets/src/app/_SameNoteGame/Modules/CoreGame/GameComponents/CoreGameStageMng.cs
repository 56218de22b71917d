/*
 * Loads the stage scene through the resource manager, places it at the origin once the load
 * callback runs, and turns the stage's fever lighting on or off on request.
 */
using UnityEngine;

public class CoreGameStageMng : CoreGameComponent
{
    private CoreGame m_CoreGame;
    private GameObject mStage;

    // 舞台场景的资源, 其下 "Fever" 节点为 fever 时的灯光
    private const string STAGE_RES = "Stage/Stage_Default";

    public CoreGameStageMng(CoreGame game)
    {
        m_CoreGame = game;
    }

    public void InitStage()
    {
        ResourceManager.Instance.CreateResource(STAGE_RES, LoadStageCallback);
    }

    private void LoadStageCallback(string path, string name, object obj, object param)
    {
        mStage = (GameObject)Object.Instantiate((Object)obj, Vector3.zero, Quaternion.identity);
    }

    // 舞台加载完之前没有可切换的灯光
    public void StageActiveFever(bool active)
    {
        if (mStage != null && mStage.transform.Find("Fever") != null)
            mStage.transform.Find("Fever").gameObject.SetActive(active);
    }
}
