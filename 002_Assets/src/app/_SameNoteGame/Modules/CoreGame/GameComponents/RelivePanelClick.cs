/*
 * Forwards the revive panel's give-up and revive clicks to the CoreGameRelivePanel stored by init.
 */
using UnityEngine;

internal class RelivePanelClick : MonoBehaviour
{
    private CoreGameRelivePanel m_relive_panel;

    public RelivePanelClick()
    {
    }

    public void init(CoreGameRelivePanel relive_panel)
    {
        m_relive_panel = relive_panel;
    }

    public void OnClickGiveUp()
    {
        m_relive_panel.OnGiveUp();
    }

    public void OnClickRelive()
    {
        m_relive_panel.OnRelive();
    }
}
