using UnityEngine;

public class PanelPrefabLoader : MonoBehaviour
{
    public string panelResPath;
    public LobbyMain uiRoot;
    private Transform mDynmiacPanel;

    private void OnEnterUI()
    {
    }

    private void OnLeaveUI()
    {
    }
}
