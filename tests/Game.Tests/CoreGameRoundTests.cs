using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// 一局游戏: 测试扮演 Unity (建场景物体, 调 Start, 每帧 Update/LateUpdate), 按下经 GameLogic.OnPlayerPress 送入
[Collection("server")]
public class CoreGameRoundTests : IDisposable
{
    readonly GameServer mServer = new GameServer();
    GameObject mScene;
    PanelCoreGame mPanel;
    int mNow;

    public CoreGameRoundTests()
    {
        mServer.Start(0);
        TestClient.LoginAs(mServer, DateTime.UtcNow.Ticks);
        CommonUIInfo.Instance.GameResult = null;
    }

    public void Dispose()
    {
        CallCenter.Instance.Close();
        mServer.Stop();
    }

    // Data/Stage/stage_1.txt: 12 个音符, 1000 毫秒起每 500 毫秒一个, 7500 毫秒结束
    static int NoteTime(int i)
    {
        return 1000 + 500 * i;
    }

    // 场景: GameLogic 和界面 (预制件里的控件由测试建出)
    void StartRound(ConditionType type, string param)
    {
        GameStartInfo info = new GameStartInfo();
        info.NoteOperateType = OperateType.Circle;
        info.StageFileName = "stage_1.txt";
        info.LevelIndex = 1;
        info.CondInfo = new ConditionInfo();
        info.CondInfo.Type = type;
        info.CondInfo.Params = new List<string> { param };
        CommonUIInfo.Instance.GameInfo = info;
        mScene = new GameObject("GameScene");
        mPanel = mScene.AddComponent<PanelCoreGame>();
        foreach (FieldInfo f in typeof(PanelCoreGame).GetFields())
        {
            if (f.FieldType == typeof(GameObject))
                f.SetValue(mPanel, new GameObject(f.Name));
            else if (f.FieldType == typeof(UILabel))
                f.SetValue(mPanel, new GameObject(f.Name).AddComponent<UILabel>());
            else if (f.FieldType == typeof(UISlider))
                f.SetValue(mPanel, new GameObject(f.Name).AddComponent<UISlider>());
        }
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        mScene.AddComponent<GameLogic>();
        mScene.SendMessage("Start");
        mNow = 0;
    }

    // 逐帧播放到 until 毫秒, 在 press_at 的时刻按下再松开
    void Play(int until, int frame_ms, params int[] press_at)
    {
        Time.deltaTime = frame_ms / 1000f;
        while (mNow < until)
        {
            mNow += frame_ms;
            mScene.SendMessage("Update");
            if (Array.IndexOf(press_at, mNow) >= 0)
            {
                mScene.GetComponent<GameLogic>().OnPlayerPress(true);
                mScene.GetComponent<GameLogic>().OnPlayerPress(false);
            }
            mScene.SendMessage("LateUpdate");
        }
    }

    static int[] FirstNotes(int count)
    {
        int[] times = new int[count];
        for (int i = 0; i < count; i++)
            times[i] = NoteTime(i);
        return times;
    }

    [Fact]
    public void AllOnTimeGivesFullComboTopRankAndTheServerAnswers()
    {
        StartRound(ConditionType.Finish, "");
        Play(7600, 10, FirstNotes(12));

        GameResult result = CommonUIInfo.Instance.ResultInfo;
        Assert.Equal(12, result.NoteResultStat[NoteResult.NR_PERFECT_1]);
        Assert.Equal(12, result.MaxCombo);
        Assert.Equal(EVALUATION_TYPE.SSS, result.GameRank);
        Assert.True(result.IsThroughLevel);
        Assert.Equal(10 * 100 + 2 * 200, result.SongScore);     // 第 10 个命中后 fever, 得分翻倍
        Assert.Equal("1400", mPanel.Score.text);
        Assert.Equal("12", mPanel.Combo.text);

        TestClient.PumpUntil(() => CommonUIInfo.Instance.GameResult != null);
        ReplyGameResultReply reply = CommonUIInfo.Instance.GameResult;
        Assert.Equal(100, reply.Gold);
        Assert.Equal(140, reply.Exp);
        Assert.True(reply.IsNewRecord);
        Assert.True(reply.level_up_data.is_level_up);
        Assert.Equal(reply.refresh_gold, DataManager.Instance.CharInfo.game_money);
        Assert.Equal(140, mServer.FindAccount(DataManager.Instance.CharInfo.accid).Exp);
    }

    [Fact]
    public void WorldMatchRoundSendsItsScoreForTheResultWindow()
    {
        StartRound(ConditionType.Finish, "");
        CommonUIInfo.Instance.GameInfo.worldMatchInvitedPartnersInfo = new WorldMatchAuxDisplayInfo();
        Play(7600, 10, FirstNotes(12));

        TestClient.PumpUntil(() => MainStateManager.Instance.CurState.state == MainStateManager.State.WorldMatchResult);
        VersusResultDataInfo shown = CallCenter.Instance.GetModule<IWorldMatchResult>().VSResult;
        Assert.Equal(1400, shown.selfData.score);
        Assert.Equal(DataManager.Instance.CharInfo.nick, shown.selfData.selfName);
        Assert.Null(shown.rivalData);
    }

    [Fact]
    public void AllMissedEndsTheHpAndFailsTheLevel()
    {
        StartRound(ConditionType.Finish, "");
        Play(7600, 10);

        GameResult result = CommonUIInfo.Instance.ResultInfo;
        Assert.Equal(10, result.NoteResultStat[NoteResult.NR_MISS]);   // 每个 Miss 扣 10 血, 第 10 个时血尽
        Assert.Equal(0, result.MaxCombo);
        Assert.Equal(EVALUATION_TYPE.D, result.GameRank);
        Assert.False(result.IsThroughLevel);
        Assert.Equal(0f, mPanel.Blood.value);
        TestClient.PumpUntil(() => CommonUIInfo.Instance.GameResult != null);
        Assert.Equal(10, CommonUIInfo.Instance.GameResult.Gold);
    }

    [Theory]
    [InlineData(30, NoteResult.NR_PERFECT_1)]
    [InlineData(-31, NoteResult.NR_PERFECT_2)]
    [InlineData(60, NoteResult.NR_PERFECT_2)]
    [InlineData(61, NoteResult.NR_PERFECT_3)]
    [InlineData(90, NoteResult.NR_PERFECT_3)]
    [InlineData(91, NoteResult.NR_PERFECT_4)]
    [InlineData(120, NoteResult.NR_PERFECT_4)]
    [InlineData(121, NoteResult.NR_GREAT)]
    [InlineData(-180, NoteResult.NR_GREAT)]
    [InlineData(181, NoteResult.NR_MISS)]
    public void PressIsJudgedByItsDistanceFromTheNote(int offset, NoteResult expected)
    {
        StartRound(ConditionType.Finish, "");
        Play(NoteTime(0) + offset, 1, NoteTime(0) + offset);
        Assert.Equal(expected.ToString(), mPanel.Result.text);
    }

    [Fact]
    public void FeverActivatesWhenItsEnergyFills()
    {
        StartRound(ConditionType.Finish, "");
        Play(NoteTime(9) - 10, 10, FirstNotes(9));
        Assert.False(mPanel.FeverEffect.activeSelf);
        Assert.Equal(0.9f, mPanel.Fever.value, 3);

        Play(NoteTime(9), 10, NoteTime(9));
        Assert.True(mPanel.FeverEffect.activeSelf);
    }

    [Theory]
    [InlineData(ConditionType.Finish, "", true)]
    [InlineData(ConditionType.Score, "600", true)]
    [InlineData(ConditionType.Score, "601", false)]
    [InlineData(ConditionType.Combo, "6", true)]
    [InlineData(ConditionType.Combo, "7", false)]
    [InlineData(ConditionType.Miss, "6", true)]
    [InlineData(ConditionType.Miss, "5", false)]
    public void PassConditionDecidesTheLevel(ConditionType type, string param, bool passed)
    {
        StartRound(type, param);
        Play(7600, 10, FirstNotes(6));      // 6 个命中 (600 分, 连击 6), 6 个 Miss
        Assert.Equal(passed, CommonUIInfo.Instance.ResultInfo.IsThroughLevel);
    }
}
