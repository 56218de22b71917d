using UnityEngine;

public class TeachGameTeachPanelClick : MonoBehaviour
{
    private TeachGameTeachPanel m_teach_panel;

    public UILabel m_ui_tips;

    public void init(TeachGameTeachPanel teach_panel)
    {
    }

    private void OnPress(bool isPressed)
    {
    }

    public void setTips(string tips)
    {
    }
}
