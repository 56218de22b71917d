using UnityEngine;

public class PanelPrefabComplexParamLoader : MonoBehaviour
{
    public string panelResPath;
    public LobbyMain uiRoot;
    private Transform mDynmiacPanel;

    public void OnEnterUI()
    {
    }

    public void OnLeaveUI()
    {
    }
}
