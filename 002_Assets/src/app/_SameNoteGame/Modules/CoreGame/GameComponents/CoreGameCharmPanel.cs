/*
 * Shows a charm summary panel for a few seconds. The first time it is shown, it fills the labels
 * in one of three ways: from the invited partners of a world match, from the rival's score in
 * challenge mode, or from the player's own charm alone. Later shows reuse those labels.
 * UpdateComponent hides the panel after SHOW_TIME ms, and TweenEnd, called through MonoCharmPanel,
 * swaps the panel's two effect objects.
 */
using UnityEngine;

public class CoreGameCharmPanel : CoreGameComponent
{
    private MonoCharmPanel m_charm_panel;
    private CoreGame m_game;
    private bool m_begin_count;
    private bool m_first_time;
    private int m_counter;

    // 魅力面板显示多久(毫秒)
    private const int SHOW_TIME = 3000;

    public CoreGameCharmPanel(CoreGame game)
    {
        m_game = game;
        m_charm_panel = NGUITools.AddChild(game.UIRoot, (GameObject)Resources.Load("UI/CoreGame/MonoCharmPanel")).GetComponent<MonoCharmPanel>();
        m_charm_panel.init(this);
        m_charm_panel.gameObject.SetActive(false);
        m_first_time = true;
    }

    private void initChallengeCharmPanelData()
    {
        initCharmPanelData();
        m_charm_panel.no_player2.gameObject.SetActive(false);
        // In challenge mode the second slot shows the rival's score, and its empty-slot label is
        // hidden.
        m_charm_panel.player2_charm.text = m_game.GameInfo.rival_score.ToString();
    }

    private void initCharmPanelData()
    {
        int charm = DataManager.Instance.CharInfo.Charm;
        m_charm_panel.player1_charm.text = charm.ToString();
        m_charm_panel.total_charm.text = charm.ToString();
    }

    private void initWorldChallCharmPanelData()
    {
        WorldMatchAuxDisplayInfo info = m_game.GameInfo.worldMatchInvitedPartnersInfo;
        UITexture[] images = { m_charm_panel.player2_image, m_charm_panel.player3_image };
        UILabel[] charms = { m_charm_panel.player2_charm, m_charm_panel.player3_charm };
        UILabel[] empty = { m_charm_panel.no_player2, m_charm_panel.no_player3 };
        int total = DataManager.Instance.CharInfo.Charm;
        m_charm_panel.player1_charm.text = total.ToString();
        // Fills the two partner slots, and a slot without a partner shows its empty label.
        // Example: own charm 100 and one partner with charm 50 give slot two 50, an empty slot
        // three and a total of 150.
        for (int i = 0; i < images.Length; i++)
        {
            bool has = info.playerPartners != null && i < info.playerPartners.Count;
            empty[i].gameObject.SetActive(!has);
            if (!has)
                continue;
            // A partner with no matching charm entry counts as 0.
            int charm = info.partnersCharm != null && i < info.partnersCharm.Count ? info.partnersCharm[i] : 0;
            total += charm;
            charms[i].text = charm.ToString();
            // The UITexture is passed as the callback parameter so the callback knows which slot
            // to fill; a failed load leaves the slot as it was.
            images[i].LoadImage(info.playerPartners[i].url, LoadHeadImageCallback, images[i]);
        }
        m_charm_panel.total_charm.text = total.ToString();
    }

    private void LoadHeadImageCallback(bool suc, Texture tex, object param)
    {
        if (suc)
            ((UITexture)param).mainTexture = tex;
    }

    public void ShowHidePanel(bool is_show)
    {
        if (is_show && m_first_time)
        {
            m_first_time = false;
            if (m_game.GameInfo.worldMatchInvitedPartnersInfo != null)
                initWorldChallCharmPanelData();
            else if (m_game.isChallengeMode())
                initChallengeCharmPanelData();
            else
                initCharmPanelData();
        }
        m_charm_panel.gameObject.SetActive(is_show);
        // Every call restarts the countdown, and a hide also stops it.
        m_begin_count = is_show;
        m_counter = 0;
    }

    public void TweenEnd()
    {
        m_charm_panel.effect.SetActive(false);
        m_charm_panel.effect2.SetActive(true);
    }

    public override void Release()
    {
        Object.Destroy(m_charm_panel.gameObject);
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
        if (!m_begin_count)
            return;
        m_counter += dtms;
        if (m_counter >= SHOW_TIME)
            ShowHidePanel(false);
    }
}
