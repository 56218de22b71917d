/*
 * Click area of the teaching panel: releasing a press calls the panel's OnClick, and setTips shows
 * the tip text. init must run before the first press.
 */
using UnityEngine;

public class TeachGameTeachPanelClick : MonoBehaviour
{
    private TeachGameTeachPanel m_teach_panel;

    public UILabel m_ui_tips;

    public void init(TeachGameTeachPanel teach_panel)
    {
        m_teach_panel = teach_panel;
    }

    private void OnPress(bool isPressed)
    {
        if (!isPressed)
            m_teach_panel.OnClick();
    }

    public void setTips(string tips)
    {
        m_ui_tips.text = tips;
    }
}
