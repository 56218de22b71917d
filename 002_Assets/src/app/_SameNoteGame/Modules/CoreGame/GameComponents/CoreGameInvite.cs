using System.Collections.Generic;

public class CoreGameInvite : CoreGameComponent
{
    private CoreGame m_game;
    private TianTianActor m_second_player;
    private TianTianActor m_third_player;
    private List<TianTianActor> m_invite_player_list;
    private bool m_first_update;

    public CoreGameInvite(CoreGame game)
    {
    }

    public void init()
    {
    }

    private void initSecondPlayer()
    {
    }

    private void initThirdPlayer()
    {
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    public void NotifyEnterPlayState()
    {
    }

    public void NotifyEnterResultState()
    {
    }

    public void NotifyEnterShowState()
    {
    }

    public void pause()
    {
    }

    public override void Release()
    {
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
    }
}
