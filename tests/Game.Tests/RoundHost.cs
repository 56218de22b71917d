/*
 * Base for tests that play one round, with the test in the role of the engine. StartRound, or
 * StartLoadedRound after a start-round reply, builds the scene with GameLogic and PanelCoreGame
 * and sends Start. Play then advances a private millisecond clock, mNow, frame by frame, and
 * presses land between Update and LateUpdate. Play relies on mNow being reset by StartRound, so a
 * round must be started before it is played.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 一局的宿主: 测试扮演 Unity (建场景物体, 调 Start, 每帧 Update/LateUpdate), 按下经 GameLogic.OnPlayerPress 送入
public abstract class RoundHost : LoggedInTest
{
    protected GameObject mScene;
    protected PanelCoreGame mPanel;
    /// <summary>
    /// Milliseconds of the round played so far; 0 right after StartRound.
    /// </summary>
    int mNow;

    protected RoundHost()
    {
        // CommonUIInfo is a shared singleton, so round data from an earlier test is cleared before
        // this one starts.
        CommonUIInfo.Instance.GameResult = null;
        CommonUIInfo.Instance.GameInfo = null;
        TestClient.LoadActions();     // 一局要启动时读入的动作和结算动作
    }

    // 开局请求答复后, 宿主每帧应答资源请求, 直到按 ID 读的关卡给出关卡文件; 再进游戏场景
    protected void StartLoadedRound()
    {
        TestClient.PumpUntil(delegate()
        {
            ResourceManager.Instance.gameObject.SendMessage("Update");
            // The resource manager is updated on every pump, since the stage file name is only
            // filled after the level resource loads.
            return CommonUIInfo.Instance.GameInfo != null && CommonUIInfo.Instance.GameInfo.StageFileName != null;
        });
        StartRound(CommonUIInfo.Instance.GameInfo);
    }

    // Data/Stage/stage_1.txt: 12 个音符, 1000 毫秒起每 500 毫秒一个, 7500 毫秒结束
    protected static int NoteTime(int i)
    {
        // For example i = 11, the last note, gives 1000 + 5500 = 6500 ms.
        return 1000 + 500 * i;
    }

    protected static GameStartInfo RoundInfo(ConditionType type, string param)
    {
        GameStartInfo info = new GameStartInfo();
        info.NoteOperateType = OperateType.Circle;
        info.StageFileName = "stage_1.txt";
        info.LevelIndex = 1;
        info.CondInfo = new ConditionInfo();
        info.CondInfo.Type = type;
        info.CondInfo.Params = new List<string> { param };
        return info;
    }

    // 场景: GameLogic 和界面 (预制件里的控件由引擎替身建出)
    protected void StartRound(GameStartInfo info)
    {
        CommonUIInfo.Instance.GameInfo = info;
        mScene = new GameObject("GameScene");
        mPanel = mScene.AddComponent<PanelCoreGame>();
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        mScene.AddComponent<GameLogic>();
        // Start is sent only after both components are added, so GameLogic can find the panel and
        // camera.
        mScene.SendMessage("Start");
        mNow = 0;
    }

    // 逐帧播放到 until 毫秒, 在 press_at 的时刻按下再松开
    protected void Play(int until, int frame_ms, params int[] press_at)
    {
        // Every frame is a fixed frame_ms, so the round's timing does not depend on real time.
        Time.deltaTime = frame_ms / 1000f;
        while (mNow < until)
        {
            mNow += frame_ms;
            mScene.SendMessage("Update");
            // A press happens only if mNow lands exactly on its time: frame_ms 100 hits 1000, but
            // frame_ms 30 goes from 990 to 1020 and never presses.
            if (Array.IndexOf(press_at, mNow) >= 0)
            {
                mScene.GetComponent<GameLogic>().OnPlayerPress(true);
                mScene.GetComponent<GameLogic>().OnPlayerPress(false);
            }
            // LateUpdate follows the press in the same frame, as in the engine.
            mScene.SendMessage("LateUpdate");
        }
    }
}
