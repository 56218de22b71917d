/*
 * Plays whole rounds through RoundHost and checks in-game items, recording and replay, and the
 * pause, restart and relive panels against the local server. Each test builds a GameStartInfo with
 * NewInfo, starts it, and advances it with Play, whose extra arguments are the times at which
 * notes are hit. Results are read from CommonUIInfo.Instance.ResultInfo or from the server's
 * Account. StartReplay saves the last round's record, destroys the scene and starts a new round
 * from the file. WaitReliveData has to finish before health runs out, so the relive price table
 * has arrived when the relive panel opens.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// 一局中的道具, 录像回放与暂停/复活界面: 测试扮演 Unity 驱动一局 (RoundHost)
[Collection("server")]
public class InGameTests : RoundHost
{
    /// <summary>
    /// Sets only the effect type and its first parameter. ID and Source keep their defaults, so
    /// tests that need them set them on the returned object.
    /// </summary>
    static InGameEffectData Item(InGameEffectType type, string param1)
    {
        InGameEffectData data = new InGameEffectData();
        data.Type = (int)type;
        data.Param1 = param1;
        return data;
    }

    /// <summary>
    /// Takes the RoundHost info for a Finish condition and replaces its equipped items with exactly
    /// the given ones. With no arguments the round carries no items.
    /// </summary>
    static GameStartInfo NewInfo(params InGameEffectData[] items)
    {
        GameStartInfo info = RoundInfo(ConditionType.Finish, "");
        info.PlayerEquippedItems = new List<InGameEffectData>(items);
        return info;
    }

    [Fact]
    public void MissToGreatItemTurnsTheFirstMissesIntoGreats()
    {
        // Three Miss-to-Great conversions plus an empty slot. No notes are hit up to 7600 ms, so
        // all 12 notes start as misses: the first 3 become greats worth 50 each and 9 misses
        // remain.
        StartRound(NewInfo(Item(InGameEffectType.NoteResultMissToGreat, "3"), Item(InGameEffectType.InGameEffectTypeEmpty, "")));
        Play(7600, 10);

        GameResult result = CommonUIInfo.Instance.ResultInfo;
        Assert.Equal(3, result.NoteResultStat[NoteResult.NR_GREAT]);
        Assert.Equal(9, result.NoteResultStat[NoteResult.NR_MISS]);
        Assert.Equal(3 * 50, result.SongScore);
        // Only the converting item is reported as used; the empty slot is not.
        Assert.Single(result.UsedEffectItem);
        // The show animation appears some frames after the result, so the test pumps until exactly
        // one exists before reading its sprite, which is "prop_" followed by the effect type
        // number.
        TestClient.PumpUntil(() => mScene.GetComponentsInChildren<CoreGamePropShowAniItem>(true).Length == 1);
        CoreGamePropShowAniItem shown = Assert.Single(mScene.GetComponentsInChildren<CoreGamePropShowAniItem>(true));
        Assert.Equal("prop_" + (int)InGameEffectType.NoteResultMissToGreat, shown.propSpr.spriteName);
    }

    [Fact]
    public void PerfectScoreItemRaisesTheScore()
    {
        // 不可叠加的道具只算一次, 固定道具和服装上的也一样
        InGameEffectData cloth = Item(InGameEffectType.PerfectScoreIncrease, "50");
        // This copy is marked as coming from clothing, so the non-stacking rule is also checked
        // across item sources.
        cloth.Source = (int)InGameEffectSource.Cloth;
        StartRound(NewInfo(Item(InGameEffectType.PerfectScoreIncrease, "50"), Item(InGameEffectType.PerfectScoreIncrease, "50"), cloth));
        Play(7600, 10, NoteTime(0), NoteTime(1));

        // Two hits at 150 each. Two plain hits score 200 in the relive test, so each hit here
        // gains +50 once, not once per copy.
        Assert.Equal(2 * 150, CommonUIInfo.Instance.ResultInfo.SongScore);
    }

    [Fact]
    public void RecordedRoundReplaysToTheSameResult()
    {
        StartRound(NewInfo());
        // The hits land on time, 40 ms late, 150 ms early and 100 ms late, so the record holds
        // different judgements; the replay below is played with no input at all.
        Play(7600, 10, NoteTime(0), NoteTime(1) + 40, NoteTime(2) - 150, NoteTime(4) + 100);
        GameResult played = CommonUIInfo.Instance.ResultInfo;
        StartReplay("round.rcd");
        Play(7600, 10);

        GameResult replayed = CommonUIInfo.Instance.ResultInfo;
        // A separate result object shows the replay computed its own result rather than keeping
        // the played one.
        Assert.NotSame(played, replayed);
        Assert.Equal(played.NoteResultStat, replayed.NoteResultStat);
        Assert.Equal(1, replayed.NoteResultStat[NoteResult.NR_GREAT]);
        Assert.Equal(played.SongScore, replayed.SongScore);
        Assert.Equal(played.GameRank, replayed.GameRank);
    }

    [Fact]
    public void GivenUpRoundReplaysToItsEndWithoutTheRelivePanel()
    {
        StartRound(NewInfo());
        // With no hits, ten misses empty health and open the relive panel; giving up ends the
        // round and the choice goes into the record.
        WaitReliveData();
        Play(NoteTime(10), 10);                        // 10 个 Miss, 血尽
        Panel<RelivePanelClick>().gameObject.SendMessage("OnClickGiveUp");
        GameResult played = CommonUIInfo.Instance.ResultInfo;
        StartReplay("giveup.rcd");
        WaitReliveData();
        Play(NoteTime(10), 10);

        // In the replay the recorded give-up is applied by itself, so the relive panel never shows
        // and the round still ends with 10 misses.
        Assert.False(Panel<RelivePanelClick>().gameObject.activeSelf);
        Assert.NotSame(played, CommonUIInfo.Instance.ResultInfo);
        Assert.Equal(10, CommonUIInfo.Instance.ResultInfo.NoteResultStat[NoteResult.NR_MISS]);
    }

    [Fact]
    public void RestartTakesTheItemsAgainAndTheServerCreditsOnlyTakenItemsByItsPropTable()
    {
        // 买两个道具 1 (ServerData.json: 体力药水), 这一局报成金币道具; 魅力道具 (道具 9) 账号从没有过
        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        // Charm is read before the round so the end can show the server added none for prop 9.
        int charm = account.Role.Charm;
        int bought = 0;
        // Two purchases of prop 1; the callback only counts replies so the pump knows both
        // arrived.
        CallCenter.Instance.GetModule<IProp>().BuyProp(1, (res, e, id, n, item) => bought++, null);
        CallCenter.Instance.GetModule<IProp>().BuyProp(1, (res, e, id, n, item) => bought++, null);
        TestClient.PumpUntil(() => bought == 2);
        StartAdventureEnterGame start = new StartAdventureEnterGame();
        start.stage_index = 1;
        // The server is told the stage starts with props 1 and 9. Prop 9 was never owned by this
        // account.
        start.start_items.AddRange(new[] { 1, 9 });
        int started = -1;
        CallCenter.Instance.GetModule<IAdventure>().StartAdventure(start, (ret, d, a) => started = ret);
        TestClient.PumpUntil(() => started != -1);
        // The client reports prop 1 as a gold item and prop 9 as a charm item. The end checks show
        // the server credits by its own prop table and only for props actually taken.
        InGameEffectData gold = Item(InGameEffectType.GoldIncrease, "100");
        gold.ID = 1;
        InGameEffectData never_had = Item(InGameEffectType.RoleCharmIncrease, "5");
        never_had.ID = 9;
        StartRound(NewInfo(gold, never_had));
        // 重新开始: 服务器再收下这一局的道具; 新的一局只有一个道具展示面板
        Play(10, 10);
        // Pausing and pressing restart replaces the pause panel. The pump waits for a new panel
        // and at least two show animations; exactly two then proves the restarted round shows its
        // items once.
        mScene.GetComponent<GameLogic>().GamePause();
        GameObject button = new GameObject("restart");
        button.AddComponent<PauseRestartButton>();
        button.transform.parent = Panel<PausePanelClick>().transform;
        PausePanelClick old = Panel<PausePanelClick>();
        button.SendMessage("OnPress", false);
        TestClient.PumpUntil(() => Panel<PausePanelClick>() != old && mScene.GetComponentsInChildren<CoreGamePropShowAniItem>(true).Length >= 2);
        Assert.Equal(2, mScene.GetComponentsInChildren<CoreGamePropShowAniItem>(true).Length);
        Play(7610, 10, NoteTime(0) + 10, NoteTime(1) + 10);    // 新的一局从第 10 毫秒起; 血尽时放弃
        Panel<RelivePanelClick>().gameObject.SendMessage("OnClickGiveUp");
        Play(7620, 10);

        // Both items count as used in the restarted round.
        Assert.Equal(2, CommonUIInfo.Instance.ResultInfo.UsedEffectItem.Count);
        TestClient.PumpUntil(() => CommonUIInfo.Instance.GameResult != null);
        // Gold equals the fail reward alone, so prop 1 added nothing. Charm is unchanged, and both
        // bought props 1 are gone, one for the first start and one for the restart.
        Assert.Equal(10, CommonUIInfo.Instance.GameResult.Gold);     // 道具表里道具 1 不加金币: 未过关 10 金币
        Assert.Equal(charm, account.Role.Charm);
        Assert.Equal(0, account.Props[1]);
    }

    [Fact]
    public void ChallengePuppetPlaysTheRecordedResults()
    {
        // 另一个账号向本测试的账号发起挑战并打完这一局; 本账号接受挑战, 对手按挑战者交给服务器的存档出结果
        long friend = DataManager.Instance.CharInfo.accid;
        // The test logs in again as a second account (key + 1), challenges the first account and
        // plays that round with one hit on time and one 150 ms late. Destroying the scene ends it
        // before switching back.
        CallCenter.Instance.Close();
        TestClient.LoginAs(mServer, mKey + 1);
        long sender = DataManager.Instance.CharInfo.accid;
        CommonUIInfo.Instance.ChallengeResult = null;
        new RequestChaFrdEnterGame { rivalId = friend, song_id = 101, difficulty = 1 }.EnterGame();
        StartLoadedRound();
        Play(7600, 10, NoteTime(0), NoteTime(1) + 150);
        TestClient.PumpUntil(() => CommonUIInfo.Instance.ChallengeResult != null);
        mScene.SendMessage("OnDestroy");

        CallCenter.Instance.Close();
        TestClient.LoginAs(mServer, mKey);
        MyChallengeMsgResult list = null;
        CallCenter.Instance.GetModule<IChallenge>().GetMyChallengeMessageList((res, err, l, p) => list = l, null);
        TestClient.PumpUntil(() => list != null);
        CommonUIInfo.Instance.GameInfo = null;
        CommonUIInfo.Instance.RespondChallengeResult = null;
        // Accepts the first message in the list, which must be the challenge just sent.
        new RequestAcceptChaFrdEnterGame { rivalId = sender, request_id = (int)list.mChallengeMsgInfos[0].ChallengeMsgId }.EnterGame();
        StartLoadedRound();
        Play(10, 10);                                  // 暂停后继续: 远景摄像机照样到时换成游戏摄像机
        mScene.GetComponent<GameLogic>().GamePause();
        // Resuming goes through the replay pause panel, since this round is driven by the rival's
        // record.
        Panel<ReplayPausePanelClick>().gameObject.SendMessage("OnClickResumeGame");
        Play(7600, 10, NoteTime(0), NoteTime(1), NoteTime(2), NoteTime(3), NoteTime(4), NoteTime(5), NoteTime(6), NoteTime(7), NoteTime(8), NoteTime(9), NoteTime(10), NoteTime(11));

        List<DummyPlayerOp> rival = new List<DummyPlayerOp>();
        // The rival's ops come from the challenger's saved record: 12 notes, perfect, then great,
        // and the unhit last note a miss.
        CommonUIInfo.Instance.record_player.getDummyPlayerOp(2, rival, true);
        Assert.Equal(12, rival.Count);
        Assert.Equal(NoteResult.NR_PERFECT_1, rival[0].result);
        Assert.Equal(NoteResult.NR_GREAT, rival[1].result);
        Assert.Equal(NoteResult.NR_MISS, rival[11].result);
        // A field of view of 45 shows the game camera took over on time despite the pause.
        Assert.Equal(45f, Camera.main.fieldOfView);

        // 应答挑战的结果交给服务器
        TestClient.PumpUntil(() => CommonUIInfo.Instance.RespondChallengeResult != null);
        // The server pays the pass reward in gold and a tenth of the song score as experience. The
        // refreshed experience lands on the first account, and the refreshed gold matches the
        // client's money.
        ReplayRespondChallengeResultReply reply = CommonUIInfo.Instance.RespondChallengeResult;
        Assert.Equal(100, reply.gold);                  // ServerData.json: 过关 100 金币
        Assert.Equal(CommonUIInfo.Instance.ResultInfo.SongScore / 10, reply.exp);
        Assert.Equal(reply.refresh_exp, mServer.FindAccount(friend).Exp);
        Assert.Equal(reply.refresh_gold, DataManager.Instance.CharInfo.game_money);
    }

    // 存下这一局的录像, 在新的场景里回放
    void StartReplay(string file)
    {
        // Call only after a round has finished. The scene is destroyed before StartRound so only
        // the replay round exists. The new info has no items and names the record file, so the
        // round is driven by the record.
        CommonUIInfo.Instance.record_player.saveRecord(file);
        mScene.SendMessage("OnDestroy");
        GameStartInfo info = NewInfo();
        info.record_file_name = file;
        StartRound(info);
    }

    T Panel<T>() where T : Component
    {
        // First component of type T under the scene, inactive ones included. Throws
        // IndexOutOfRangeException when there is none.
        return mScene.GetComponentsInChildren<T>(true)[0];
    }

    // 复活价格表已到 (请求按序答复)
    static void WaitReliveData()
    {
        // Pumps until the callback has stored the reply.
        ReliveData data = null;
        CallCenter.Instance.GetModule<IAdventure>().SendGetReliveData(delegate(ReliveData d) { data = d; });
        TestClient.PumpUntil(() => data != null);
    }

    [Fact]
    public void PauseThenResumeContinuesTheRound()
    {
        StartRound(NewInfo());
        // One hit at the first note, then pause; the pause panel must be visible.
        Play(NoteTime(0) + 10, 10, NoteTime(0));
        mScene.GetComponent<GameLogic>().GamePause();
        PausePanelClick panel = Panel<PausePanelClick>();
        Assert.True(panel.gameObject.activeSelf);

        // Five seconds pass while paused and the song does not move, so after resuming the second
        // note is still due 5000 ms later than its song time.
        Play(NoteTime(0) + 5010, 10);                  // 暂停中 5 秒, 这局不走
        GameObject button = new GameObject("resume");
        button.AddComponent<PauseResumeButton>();
        button.transform.parent = panel.transform;
        button.SendMessage("OnPress", false);
        Assert.False(panel.gameObject.activeSelf);

        // That hit is judged perfect and the combo reaches 2, so both notes counted across the
        // pause.
        Play(NoteTime(1) + 5000, 10, NoteTime(1) + 5000);
        Assert.Equal("NR_PERFECT_1", mPanel.Result.text);
        Assert.Equal("2", mPanel.Combo.text);
    }

    [Fact]
    public void RefusedRestartShowsThePausePanelAgainAndARestartLeavesOne()
    {
        StartRound(NewInfo());
        Play(NoteTime(0), 10);
        mScene.GetComponent<GameLogic>().GamePause();
        GameObject button = new GameObject("restart");
        button.AddComponent<PauseRestartButton>();
        button.transform.parent = Panel<PausePanelClick>().transform;
        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        int hp = account.Role.hp;
        // With health at 0 the server refuses the restart and the same pause panel is shown again.
        account.Role.hp = 0;                           // 体力不足, 服务器拒绝
        button.SendMessage("OnPress", false);
        TestClient.PumpUntil(() => Panel<PausePanelClick>().gameObject.activeSelf);

        account.Role.hp = hp;
        PausePanelClick old = Panel<PausePanelClick>();
        // With health restored the restart goes through: the old panel is replaced, only one pause
        // panel remains, and it starts hidden.
        button.SendMessage("OnPress", false);
        TestClient.PumpUntil(() => Panel<PausePanelClick>() != old);
        Assert.Single(mScene.GetComponentsInChildren<PausePanelClick>(true));
        Assert.False(Panel<PausePanelClick>().gameObject.activeSelf);
    }

    [Fact]
    public void ReliveIsRefusedWithoutGoldAndBoughtWithIt()
    {
        // The message box is created before the round so the refusal text shows up on its label.
        MessageBox box = TestClient.CreateMessageBox();
        StartRound(NewInfo());
        WaitReliveData();
        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        // 50 gold is below the price of the first relive.
        account.Role.game_money = 50;                  // ServerData.json: 第 1 次复活 100 金币
        Play(NoteTime(10), 10);                        // 10 个 Miss, 血尽
        RelivePanelClick panel = Panel<RelivePanelClick>();
        Assert.True(panel.gameObject.activeSelf);

        panel.gameObject.SendMessage("OnClickRelive");
        TestClient.PumpUntil(() => box.sigleLabel.text != null && box.sigleLabel.text.Contains("复活失败"));
        Assert.True(panel.gameObject.activeSelf);
        // The refusal costs nothing and keeps the relive panel open.
        Assert.Equal(50, account.Role.game_money);

        account.Role.game_money = 1000;
        panel.gameObject.SendMessage("OnClickRelive");
        TestClient.PumpUntil(() => !panel.gameObject.activeSelf);
        // 1000 minus the 100 relive price leaves 900.
        Assert.Equal(900, account.Role.game_money);
        Play(8310, 10, NoteTime(10) + 310, NoteTime(11) + 310);    // 复活满血, 剩下 2 个命中 (血尽的第 5690 毫秒起这局停着)
        Assert.True(CommonUIInfo.Instance.ResultInfo.IsThroughLevel);
        // Two hits at 100 each; the ten misses add nothing, and the round counts as passed.
        Assert.Equal(200, CommonUIInfo.Instance.ResultInfo.SongScore);
        // The action on the first channel is kept so the replay can be checked to end with the
        // same action.
        string action = Panel<TianTianActor>().GetActionChannelByIndex(0).Action;

        // 回放: 血尽处等录下的复活, 打到同样的分数, 做同样的结算动作
        StartReplay("relive.rcd");
        // The replay gets no input; it waits at the point where health ran out for the recorded
        // relive.
        Play(8000, 10);
        Assert.Equal(200, CommonUIInfo.Instance.ResultInfo.SongScore);
        Assert.Equal(action, Panel<TianTianActor>().GetActionChannelByIndex(0).Action);
    }
}
