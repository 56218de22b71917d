/*
 * Runs the rival puppet of a challenge. StartComponent builds one puppet from the recorded
 * operations of seat 2 and makes it the game's ChallengeRightPlayer. UpdateComponent and
 * LateUpdateComponent tick every puppet, and Release frees them.
 */
using System.Collections.Generic;

public class PuppetMng : CoreGameComponent
{
    private CoreGame m_game;
    private List<PuppetActor> m_Puppets;
    private bool m_pause;

    // 被挑战者的座位
    private const int RIVAL_SEAT_ID = 2;

    public PuppetMng(CoreGame game)
    {
        m_game = game;
        m_Puppets = new List<PuppetActor>();
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
        foreach (PuppetActor puppet in m_Puppets)
            puppet.LateUpdate(m_pause ? 0 : dtms, timeStamp);
    }

    public void Pause()
    {
        m_pause = true;
    }

    public override void Release()
    {
        foreach (PuppetActor puppet in m_Puppets)
            puppet.Release();
        m_Puppets.Clear();
    }

    public override void StartComponent()
    {
        PuppetActor puppet = new PuppetActor(new AvatarInfo(), m_game);
        List<DummyPlayerOp> ops = new List<DummyPlayerOp>();
        CommonUIInfo.Instance.record_player.getDummyPlayerOp(RIVAL_SEAT_ID, ops, false);
        CommonUIInfo.Instance.record_player.addDummyPlayerOp(RIVAL_SEAT_ID, ops);
        puppet.SetResult(ops);
        m_Puppets.Add(puppet);
        m_game.ChallengeRightPlayer = puppet;
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
        m_pause = false;
        foreach (PuppetActor puppet in m_Puppets)
            puppet.Update(dtms, timeStamp);
    }
}
