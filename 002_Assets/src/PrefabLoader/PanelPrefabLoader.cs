/*
 * Loads the prefab at panelResPath under the UI root and sends it OnEnterUI with the root
 * GameObject. Leaving sends OnLeaveUI, destroys the panel and clears the reference, so a repeated
 * leave does nothing.
 */
using UnityEngine;

public class PanelPrefabLoader : MonoBehaviour
{
    public string panelResPath;
    public LobbyMain uiRoot;
    private Transform mDynmiacPanel;

    private void OnEnterUI()
    {
        GameObject panel = NGUITools.AddChild(uiRoot.gameObject, (GameObject)Resources.Load(panelResPath));
        mDynmiacPanel = panel.transform;
        panel.SendMessage("OnEnterUI", uiRoot.gameObject);
    }

    private void OnLeaveUI()
    {
        if (mDynmiacPanel == null)
            return;
        mDynmiacPanel.gameObject.SendMessage("OnLeaveUI");
        Destroy(mDynmiacPanel.gameObject);
        mDynmiacPanel = null;
    }
}
