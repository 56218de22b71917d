/*
 * Shows a tip for a note type in a teaching game. ShowPanel pauses the game and shows the tip for
 * that type; a click hides it, resumes the game and starts a 500 ms countdown.
 */
using UnityEngine;

public class TeachGameTeachPanel : CoreGameComponent
{
    private CoreGame m_game;
    private UIPanel m_ui_panel;
    private TeachGameTeachPanelClick m_panel_click;
    private NoteType m_next_type;
    private bool m_is_show;
    private int m_effect_counter;

    // 各种音符的提示 (按 NoteType); 关掉提示后点击特效显示多久(毫秒)
    private static readonly string[] TIPS = { "音符到达圆圈时点击", "按住直到长音符结束", "沿着音符滑动", "向左滑动", "向右滑动", "按箭头依次滑动", "连续点击" };
    private const int EFFECT_TIME = 500;

    public TeachGameTeachPanel(CoreGame core_game)
    {
        m_game = core_game;
        m_panel_click = NGUITools.AddChild(core_game.UIRoot, (GameObject)Resources.Load("UI/CoreGame/TeachGameTeachPanelClick")).GetComponent<TeachGameTeachPanelClick>();
        m_panel_click.init(this);
        m_ui_panel = m_panel_click.gameObject.GetMissingComponent<UIPanel>();
        m_panel_click.gameObject.SetActive(false);
    }

    public void OnClick()
    {
        m_is_show = false;
        m_panel_click.gameObject.SetActive(false);
        m_effect_counter = EFFECT_TIME;
        m_game.Resume();
    }

    public void ShowPanel(NoteType type, TeachPanelType teach_type)
    {
        m_next_type = type;
        m_is_show = true;
        m_game.Pause();
        // TIPS is indexed by the note type's value, so it needs one entry for each NoteType from
        // 0; its seven entries cover values 0 to 6.
        m_panel_click.setTips(TIPS[(int)type]);
        m_panel_click.gameObject.SetActive(true);
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
        if (m_effect_counter > 0)
            m_effect_counter -= dtms;
    }
}
