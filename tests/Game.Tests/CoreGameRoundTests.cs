/*
 * One round of the game is played through the RoundHost base class. StartRound begins a round from
 * a RoundInfo (pass condition and its parameter), and Play advances it to a time, pressing at the
 * listed times. The tests check judgement windows, score, combo, fever, the pass condition, the
 * dancer, the server's result reply and adventure stage progress. Tests that wait for the reply
 * first clear CommonUIInfo.Instance.GameResult so that PumpUntil waits for a new one.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// 一局游戏: 判定, 得分, fever, 过关条件和服务器的结果 (宿主见 RoundHost)
[Collection("server")]
public class CoreGameRoundTests : RoundHost
{
    /// <summary>
    /// Returns NoteTime(i) for i = 0 to count - 1, so pressing at these times hits the first count
    /// notes exactly on time; a count of 0 gives no presses.
    /// </summary>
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
        StartRound(RoundInfo(ConditionType.Finish, ""));
        Play(7600, 10, FirstNotes(12));

        GameResult result = CommonUIInfo.Instance.ResultInfo;
        Assert.Equal(12, result.NoteResultStat[NoteResult.NR_PERFECT_1]);
        Assert.Equal(12, result.MaxCombo);
        Assert.Equal(EVALUATION_TYPE.SSS, result.GameRank);
        Assert.True(result.IsThroughLevel);
        Assert.Equal(10 * 100 + 2 * 200, result.SongScore);     // 第 10 个命中后 fever, 得分翻倍
        // The label shows the same 1400 as SongScore, and the combo label matches MaxCombo.
        Assert.Equal("1400", mPanel.Score.text);
        Assert.Equal("12", mPanel.Combo.text);

        // The result reply arrives asynchronously, so the test pumps until it is set.
        TestClient.PumpUntil(() => CommonUIInfo.Instance.GameResult != null);
        ReplyGameResultReply reply = CommonUIInfo.Instance.GameResult;
        Assert.Equal(100, reply.Gold);
        Assert.Equal(140, reply.Exp);
        Assert.True(reply.IsNewRecord);
        Assert.True(reply.level_up_data.is_level_up);
        Assert.Equal(reply.refresh_gold, DataManager.Instance.CharInfo.game_money);
        // The server-side account holds the same experience as the reply.
        Assert.Equal(140, mServer.FindAccount(DataManager.Instance.CharInfo.accid).Exp);
    }

    [Fact]
    public void PlayersActorDancesByTheBarAndEndsWithAResultAction()
    {
        StartRound(RoundInfo(ConditionType.Finish, ""));
        TianTianActor actor = Assert.Single(mScene.GetComponentsInChildren<TianTianActor>(true));
        Assert.Equal((int)Gender.Female, actor.gender);     // 测试账号的角色是女性
        // Data/client/action_seq_md5.bytes: 本地的 dance_a 两小节, 启动时取来的 dance_b 一小节, 次序随机
        HashSet<string> danced = new HashSet<string>();
        // Samples at t = 100, 2100 and 4100, two seconds apart; the sequence order is random, so
        // only the set of actions seen is checked.
        for (int t = 100; t < 6000; t += 2000)
        {
            Play(t, 10);
            danced.Add(actor.GetActionChannelByIndex(0).Action);
        }
        Assert.Equal(new HashSet<string> { "dance_a", "dance_b" }, danced);
        ActionSeq seq = GameWorld.Instance.m_ActionMng.GetActionSeq(actor.GetActionChannelByIndex(0).Action);
        // The actor's position is the root offset of whichever sequence is current, X going to x
        // and Y going to z.
        Assert.Equal(new Vector3(seq.offsetX, 0.0f, seq.offsetY), actor.transform.localPosition);

        Play(7600, 10);
        Assert.Contains(actor.GetActionChannelByIndex(0).Action, CommonInfo.Instance.ResultPanleActionsFemale);
    }

    [Fact]
    public void AllMissedEndsTheHpAndFailsTheLevel()
    {
        StartRound(RoundInfo(ConditionType.Finish, ""));
        Play(7600, 10);

        GameResult result = CommonUIInfo.Instance.ResultInfo;
        Assert.Equal(10, result.NoteResultStat[NoteResult.NR_MISS]);   // 每个 Miss 扣 10 血, 第 10 个时血尽
        Assert.Equal(0, result.MaxCombo);
        Assert.Equal(EVALUATION_TYPE.D, result.GameRank);
        Assert.False(result.IsThroughLevel);
        Assert.Equal(0f, mPanel.Blood.value);
        TestClient.PumpUntil(() => CommonUIInfo.Instance.GameResult != null);
        // A failed round still earns gold in the reply.
        Assert.Equal(10, CommonUIInfo.Instance.GameResult.Gold);
    }

    [Fact]
    public void AdventureStageIsPassedOnlyByItsStartedRound()
    {
        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        TestClient.EnterWindow<BuyInGamePropPanelScr>().OnClickStart();
        StartLoadedRound();     // 面板开始的这一关: 这一关的歌 101 的关卡 Data/Level/101.txt
        Play(7600, 10);
        TestClient.PumpUntil(() => CommonUIInfo.Instance.GameResult != null);
        // The panel-started round was all misses, so the stage index stays at 1.
        Assert.Equal(1, account.StageIndex);        // 没过关: 不前进, 没有宝箱
        Assert.Equal(0, account.PendingPack);

        // 没有开始的一局: 结果不算
        CommonUIInfo.Instance.GameResult = null;
        // Reusing the GameInfo without the panel's start must not be counted by the server, even
        // though all twelve notes are hit.
        StartRound(CommonUIInfo.Instance.GameInfo);
        Play(7600, 10, FirstNotes(12));
        TestClient.PumpUntil(() => CommonUIInfo.Instance.GameResult != null);
        Assert.Equal(1, account.StageIndex);
        Assert.Equal(0, account.PendingPack);

        CommonUIInfo.Instance.GameResult = null;
        // GameInfo is cleared as well, so the next start loads the stage info again.
        CommonUIInfo.Instance.GameInfo = null;
        TestClient.EnterWindow<BuyInGamePropPanelScr>().OnClickStart();
        StartLoadedRound();
        Play(7600, 10, FirstNotes(12));
        TestClient.PumpUntil(() => CommonUIInfo.Instance.GameResult != null);
        Assert.Equal(2, account.StageIndex);

        // 过关的宝箱: 切换到礼包界面时打开
        SwitchStateHelper.SwitchState(MainStateManager.State.GiftBag, null);
        TestClient.PumpUntil(() => Current == MainStateManager.State.GiftBag);
        // Opening the gift bag after passing shows a reward count of 300.
        Assert.Equal(300, CallCenter.Instance.GetModule<IAdventure>().GetRewardInfoList()[0].Count);
        // 再打开一次: 宝箱已打开过, 显示文字表里的文字
        MessageBox box = TestClient.CreateMessageBox();
        int ret = 0;
        // The switch callback's second argument is set when the switch ends, so the test pumps
        // until it becomes nonzero.
        SwitchStateHelper.SwitchState(MainStateManager.State.GiftBag, (res, r) => ret = r);
        TestClient.PumpUntil(() => ret != 0);
        Assert.Equal("已经领取过了", box.sigleLabel.text);

        // 再按开始: 服务器上进行到的第 2 关, 玩它的歌 102 的关卡
        CommonUIInfo.Instance.GameResult = null;
        CommonUIInfo.Instance.GameInfo = null;
        TestClient.EnterWindow<BuyInGamePropPanelScr>().OnClickStart();
        StartLoadedRound();
        Assert.Equal(2, CommonUIInfo.Instance.GameInfo.LevelIndex);
        Play(7600, 10, FirstNotes(12));
        TestClient.PumpUntil(() => CommonUIInfo.Instance.GameResult != null);
        Assert.Equal(3, account.StageIndex);

        // 两关都过了: 服务器没有第 3 关, 显示错误码的文字, 不扣体力
        int hp = account.Role.hp;
        TestClient.EnterWindow<BuyInGamePropPanelScr>().OnClickStart();
        TestClient.PumpUntil(() => box.sigleLabel.text == "没有找到");
        Assert.Equal(hp, account.Role.hp);
    }

    // 服务器拒绝给关卡信息: 同读不到关卡, 提示后回大厅
    [Fact]
    public void RefusedStageInfoEndsLikeALevelThatCannotLoad()
    {
        SwitchStateHelper.SwitchState(MainStateManager.State.BuyInGamePropUI, null);
        TestClient.PumpUntil(() => Current == MainStateManager.State.BuyInGamePropUI);
        MessageBox box = TestClient.CreateMessageBox();
        // ForcedErrors makes the server answer this request type with the given error.
        mServer.ForcedErrors[typeof(RequestGetMainAdventureStageInfo)] = GameServer.ERROR_NOT_FOUND;
        TestClient.EnterWindow<BuyInGamePropPanelScr>().OnClickStart();
        TestClient.PumpUntil(() => box.sigleLabel.text == "关卡加载失败");
        // Pressing OK on the failure box returns the game to the lobby.
        box.gameObject.SendMessage("OnClickBtn", box.btnOK.gameObject);
        Assert.Equal(MainStateManager.State.Lobby, Current);
    }

    /// <summary>
    /// The sign of the offset is ignored: |d| ≤ 30 gives PERFECT_1, ≤ 60 gives PERFECT_2, ≤ 90
    /// gives PERFECT_3, ≤ 120 gives PERFECT_4 and ≤ 180 gives GREAT, and anything beyond is a miss.
    /// For example, -31 falls just outside 30 and gives PERFECT_2.
    /// </summary>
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
        StartRound(RoundInfo(ConditionType.Finish, ""));
        Play(NoteTime(0) + offset, 1, NoteTime(0) + offset);
        // The result label shows the judgement's enum name.
        Assert.Equal(expected.ToString(), mPanel.Result.text);
    }

    [Fact]
    public void FeverActivatesWhenItsEnergyFills()
    {
        StartRound(RoundInfo(ConditionType.Finish, ""));
        // Nine hits give 0.9 energy, so each hit adds 0.1 and the tenth hit fills the bar.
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
        StartRound(RoundInfo(type, param));
        Play(7600, 10, FirstNotes(6));      // 6 个命中 (600 分, 连击 6), 6 个 Miss
        // The thresholds are inclusive: a score of 600 passes "600" but fails "601", and a combo
        // of 6 passes "6" but fails "7". Six misses pass "6" but fail "5", so the miss count must
        // not exceed the parameter.
        Assert.Equal(passed, CommonUIInfo.Instance.ResultInfo.IsThroughLevel);
    }
}
