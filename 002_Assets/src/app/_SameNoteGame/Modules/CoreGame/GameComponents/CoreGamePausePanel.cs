/*
 * Main pause menu of a normal game, built from the PausePanelClick prefab. Choosing a song or
 * restarting first reports the items used so far, then hides the panel. A restart asks the server
 * to start the same adventure stage again and, on success, rebuilds the game by sending OnDestroy
 * and Start to the UI root; a failed restart or song switch brings the panel back. Resuming plays
 * the 3-2-1 sound and effect and resumes the game, and UpdateComponent hides the effect after
 * RESUME_EFFECT_TIME ms.
 */
using UnityEngine;

public class CoreGamePausePanel : CoreGameComponent
{
    private EffectObject mResumeEffect;
    private CoreGame m_Game;
    private GameObject m_Panel;
    private int m_TimeCount;
    private int m_Length;
    private bool m_BeginCount;
    /// <summary>
    /// Static, so the static OnSwitchResult callback can reach the panel that last chose a song.
    /// </summary>
    private static SwitchStateHelper.OnSwitchResult s_SwitchResultHandler;

    // 继续后的 3-2-1 特效显示多久(毫秒)
    public const int RESUME_EFFECT_TIME = 3000;

    public CoreGamePausePanel(CoreGame game)
    {
        m_Game = game;
        m_Panel = NGUITools.AddChild(game.UIRoot, (GameObject)Resources.Load("UI/CoreGame/PausePanelClick"));
        m_Panel.GetComponent<PausePanelClick>().Init(this);
        m_Panel.SetActive(false);
        mResumeEffect = new EffectObject();
        m_Length = RESUME_EFFECT_TIME;
    }

    // 重选歌曲: 报告用掉的道具, 回到选歌
    public void ChooseSong()
    {
        SendUsedItemsToServer();
        ShowPanelInner(false);
        // The handler is stored before the switch starts, because the switch result reaches it
        // only through OnSwitchResult.
        s_SwitchResultHandler = SwitchMsgCallback;
        SwitchStateHelper.SwitchState(MainStateManager.State.WorldMap, OnSwitchResult);
    }

    // 重新开始的请求已答复: 成功则重建这一局
    public void OnStartAdvResult(int ret)
    {
        if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "重新开始失败 (" + ret + ")");
            // The panel is shown again so the player can pick another option.
            ShowPanelInner(true);
            return;
        }
        // SendMessage calls OnDestroy on the UI root's components first, then Start.
        m_Game.UIRoot.SendMessage("OnDestroy");
        m_Game.UIRoot.SendMessage("Start");
    }

    public void Resume()
    {
        ShowPanelInner(false);
        m_BeginCount = true;
        m_TimeCount = 0;
        mResumeEffect.gameObject.SetActive(true);
        m_Game.SoundMng.PlaySoundEffect(InGameSoundEffect.Pause_321);
        m_Game.Resume();
    }

    // 重新开始: 报告用掉的道具, 向服务器重新开始这一关
    public void RestartLevel()
    {
        SendUsedItemsToServer();
        ShowPanelInner(false);
        StartAdventureEnterGame data = new StartAdventureEnterGame();
        data.adventure_id = m_Game.GameInfo.AdventureID;
        data.stage_index = m_Game.GameInfo.LevelIndex;
        data.start_items = m_Game.GameInfo.PlayerEquippedItems.ConvertAll(d => d.ID);     // 这一局带的道具
        // Only the return code is used; the echoed request and the avatars are ignored.
        CallCenter.Instance.GetModule<IAdventure>().StartAdventure(data, delegate(int ret, StartAdventureEnterGame d, System.Collections.Generic.Dictionary<long, AvatarInfo> avatars)
        {
            OnStartAdvResult(ret);
        });
    }

    private void SendUsedItemsToServer()
    {
        m_Game.FillGameResult();
        CallCenter.Instance.GetModule<IAdventure>().SendUsedItem(CommonUIInfo.Instance.ResultInfo.UsedEffectItem);
    }

    public void ShowPanel()
    {
        ShowPanelInner(true);
    }

    protected void ShowPanelInner(bool show)
    {
        m_Panel.SetActive(show);
    }

    // 切换失败: 留在暂停界面
    public void SwitchMsgCallback(CallCenter.ResultType result, int ret)
    {
        if (result != CallCenter.ResultType.SUCCEED || ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            ShowPanelInner(true);
    }

    public override void UpdateComponent(int dtms, int timeStamp = 0)
    {
        if (m_BeginCount)
            m_BeginCount = CountEffect(mResumeEffect, ref m_TimeCount, m_Length, dtms);
    }

    // 这一局结束: 界面随之去掉 (重新开始时由新的一局再建)
    public override void Release()
    {
        Object.Destroy(m_Panel);
    }

    private static void OnSwitchResult(CallCenter.ResultType result, int nRet)
    {
        s_SwitchResultHandler(result, nRet);
    }
}
