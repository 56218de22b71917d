using BaseUtilV2;
using System.Collections.Generic;
using UnityEngine;

public class PuppetActor
{
    private TianTianActor m_Actor;
    private CoreGame m_game;
    private List<DummyPlayerOp> m_results;

    public PuppetActor(AvatarInfo avatar, CoreGame game)
    {
    }

    public void Release()
    {
    }

    public void SetResult(List<DummyPlayerOp> results)
    {
    }

    public void Update(int dtms, int timeStamp = 0)
    {
    }

    public void LateUpdate(int dtms, int timeStamp = 0)
    {
    }

    private void showHeadPandingEffect(DummyPlayerOp dummy_op)
    {
    }
}
