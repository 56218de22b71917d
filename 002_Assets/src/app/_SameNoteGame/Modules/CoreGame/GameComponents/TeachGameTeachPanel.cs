using UnityEngine;

public class TeachGameTeachPanel : CoreGameComponent
{
    private CoreGame m_game;
    private UIPanel m_ui_panel;
    private TeachGameTeachPanelClick m_panel_click;
    private NoteType m_next_type;
    private bool m_is_show;
    private int m_effect_counter;

    public TeachGameTeachPanel(CoreGame core_game)
    {
    }

    public void OnClick()
    {
    }

    public void ShowPanel(NoteType type, TeachPanelType teach_type)
    {
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }
}
