/*
 * Holds the charm panel's widgets, which CoreGameCharmPanel fills, and forwards the end of its
 * tween to that panel; init must be called before NotifyTweenEnd.
 */
using UnityEngine;

public class MonoCharmPanel : MonoBehaviour
{
    private CoreGameCharmPanel m_charm_panel;
    public UITexture player1_image;
    public UITexture player2_image;
    public UITexture player3_image;
    public UILabel player1_charm;
    public UILabel player2_charm;
    public UILabel player3_charm;
    public UILabel no_player1;
    public UILabel no_player2;
    public UILabel no_player3;
    public UILabel total_charm;
    public GameObject effect;
    public GameObject effect2;
    public GameObject target_object2;

    public MonoCharmPanel()
    {
    }

    public void init(CoreGameCharmPanel charm_panel)
    {
        m_charm_panel = charm_panel;
    }

    public void NotifyTweenEnd()
    {
        m_charm_panel.TweenEnd();
    }
}
