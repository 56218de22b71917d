/*
 * Instantiates the prefab at panelResPath under the UI root and sends it OnEnterUI with this
 * loader, so the panel can reach uiRoot. On leave it sends OnLeaveUI, destroys the panel and
 * clears the reference, so a second leave does nothing.
 */
using UnityEngine;

public class PanelPrefabComplexParamLoader : MonoBehaviour
{
    public string panelResPath;
    public LobbyMain uiRoot;
    private Transform mDynmiacPanel;

    public void OnEnterUI()
    {
        GameObject panel = NGUITools.AddChild(uiRoot.gameObject, (GameObject)Resources.Load(panelResPath));
        mDynmiacPanel = panel.transform;
        panel.SendMessage("OnEnterUI", this);
    }

    public void OnLeaveUI()
    {
        if (mDynmiacPanel == null)
            return;
        mDynmiacPanel.gameObject.SendMessage("OnLeaveUI");
        Destroy(mDynmiacPanel.gameObject);
        mDynmiacPanel = null;
    }
}
