/*
 * Shows an opponent character and its judgments. SetResult supplies the ops, and Update shows a
 * judgment effect for each op that is due by the timestamp. LateUpdate animates the actor,
 * converting milliseconds to seconds.
 */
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
        m_game = game;
        m_Actor = new GameObject("puppet").AddComponent<TianTianActor>();
        m_Actor.SetAvatar(avatar);
        m_results = new List<DummyPlayerOp>();
    }

    public void Release()
    {
        m_Actor.Release();
        Object.Destroy(m_Actor.gameObject);
    }

    public void SetResult(List<DummyPlayerOp> results)
    {
        // The list is kept by reference, so Update's removals also shorten the caller's list.
        m_results = results;
    }

    public void Update(int dtms, int timeStamp = 0)
    {
        // Stops at the first op still in the future, so the list must be sorted by time; several
        // due ops can show in a single frame.
        while (m_results.Count > 0 && m_results[0].time <= timeStamp)
        {
            showHeadPandingEffect(m_results[0]);
            m_results.RemoveAt(0);
        }
    }

    public void LateUpdate(int dtms, int timeStamp = 0)
    {
        m_Actor.UpdateTianTianActor(timeStamp / 1000f, dtms / 1000f);
    }

    private void showHeadPandingEffect(DummyPlayerOp dummy_op)
    {
        // The effect is looked up by the name of the result's enum value.
        string path = dummy_op.result.ToString();
        m_game.UIMng.TrusteeshipEffect(m_game.UIMng.GetPandingEffect(path), CoreGameUIMng.EffectWrapper.ReturnType.Panding, path);
    }
}
