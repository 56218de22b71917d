using UnityEngine;

internal class RelivePanelClick : MonoBehaviour
{
    private CoreGameRelivePanel m_relive_panel;

    public RelivePanelClick()
    {
    }

    public void init(CoreGameRelivePanel relive_panel)
    {
    }

    public void OnClickGiveUp()
    {
    }

    public void OnClickRelive()
    {
    }
}
