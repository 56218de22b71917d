/*
 * Adds on-stage actors for the other players of an invited game. The actors are created on the
 * first UpdateComponent, not in the constructor: one actor when the player list has one entry, two
 * when it has more. LateUpdateComponent then animates them with times in seconds, the Notify
 * methods show or hide them by game state, and Release frees and destroys them.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoreGameInvite : CoreGameComponent
{
    private CoreGame m_game;
    private TianTianActor m_second_player;
    private TianTianActor m_third_player;
    private List<TianTianActor> m_invite_player_list;
    private bool m_first_update;

    public CoreGameInvite(CoreGame game)
    {
        m_game = game;
        m_invite_player_list = new List<TianTianActor>();
        m_first_update = true;
    }

    public void init()
    {
        List<PlayerInfo> players = m_game.GameInfo.player_list;
        // Example: a list with one player creates only the second-player actor, while two or more
        // create both.
        if (players != null && players.Count > 0)
            initSecondPlayer();
        if (players != null && players.Count > 1)
            initThirdPlayer();
    }

    private void initSecondPlayer()
    {
        m_second_player = new GameObject("second_player").AddComponent<TianTianActor>();
        m_second_player.SetAvatar(new AvatarInfo());
        m_invite_player_list.Add(m_second_player);
    }

    private void initThirdPlayer()
    {
        m_third_player = new GameObject("third_player").AddComponent<TianTianActor>();
        m_third_player.SetAvatar(new AvatarInfo());
        m_invite_player_list.Add(m_third_player);
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
        foreach (TianTianActor actor in m_invite_player_list)
            actor.UpdateTianTianActor(timeStamp / 1000f, dtms / 1000f);
    }

    public void NotifyEnterPlayState()
    {
        SetVisible(true);
    }

    public void NotifyEnterResultState()
    {
        SetVisible(false);
    }

    public void NotifyEnterShowState()
    {
        SetVisible(true);
    }

    private void SetVisible(bool visible)
    {
        foreach (TianTianActor actor in m_invite_player_list)
            actor.gameObject.SetActive(visible);
    }

    public void pause()
    {
    }

    public override void Release()
    {
        foreach (TianTianActor actor in m_invite_player_list)
        {
            // Each actor is released before its GameObject is destroyed, and the list is then
            // cleared so later calls touch nothing.
            actor.Release();
            Object.Destroy(actor.gameObject);
        }
        m_invite_player_list.Clear();
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
        if (!m_first_update)
            return;
        m_first_update = false;
        init();
    }
}
