/*
 * Runs the world match flow, the prop and item shops, the pre-game prop panel and the bag through
 * their panels against the test server. Started rounds are played through RoundHost's
 * StartLoadedRound and Play. Tests reach each window by switching state and waiting on Current,
 * and they call handlers by SendMessage. They check client state, in CallCenter modules or
 * DataManager, as well as the server's Account records. Several tests save
 * MainStateManager.OldStates.Length before checking in and compare it after returning.
 * ForcedErrors on the server makes one request type fail until it is cleared.
 */
using UnityEngine;
using Xunit;

// 世界大赛大厅与结果, 道具商店, 开局道具面板, 背包与购买对话框: 由加载器进入, 对着服务器替身; 开始的一局由 RoundHost 播放
[Collection("server")]
public class WorldMatchShopTests : RoundHost
{
    /// <summary>
    /// Switches with no callback, waits for the state, enters the window, then waits until no
    /// request is pending so that lists have loaded. The state can go on to WorldMatchResult when a
    /// finished versus is waiting.
    /// </summary>
    static WorldMatchPanelUI EnterWorldMatch()
    {
        SwitchStateHelper.SwitchState(MainStateManager.State.WorldMatch, null);
        TestClient.PumpUntil(() => Current == MainStateManager.State.WorldMatch);
        WorldMatchPanelUI window = TestClient.EnterWindow<WorldMatchPanelUI>(true);
        TestClient.PumpUntil(() => !CallCenter.Instance.IsProcessingRequest);
        return window;
    }

    // 报名的场次在开局面板开始: 配对, 收报名费, 玩配到的关卡, 分数到结果界面
    [Fact]
    public void WorldMatchTypeShowsItsRoundsAndACheckedInRoundPlaysToTheResult()
    {
        WorldMatchPanelUI window = EnterWorldMatch();
        WorldMatchTypeItem[] types = window.typeInner.GetComponentsInChildren<WorldMatchTypeItem>(true);
        // There are three match types, and the first shows 1 in peasonNum.
        Assert.Equal(3, types.Length);
        Assert.Equal("1", types[0].peasonNum.text);

        types[0].gameObject.SendMessage("OnClick");
        // Choosing a type hides the type list and fills the round list with two rounds, the first
        // with reward 300.
        Assert.False(window.typeInner.activeSelf);
        WorldMatchRoundItem[] rounds = window.roundInnder.GetComponentsInChildren<WorldMatchRoundItem>(true);
        Assert.Equal(2, rounds.Length);
        Assert.Equal("300", rounds[0].rewardNum.text);

        // 报名费 5000 金币: 金币不够, 不报名
        rounds[1].gameObject.SendMessage("OnEnterRoundHandler");
        // curRoundId stays 0, so no round was checked in.
        Assert.Equal(0, CallCenter.Instance.GetModule<IWorldMatch>().curRoundId);

        // Saved before checking in, because returning from the result must bring the stack back to
        // this depth.
        int depth = MainStateManager.Instance.OldStates.Length;
        rounds[0].gameObject.SendMessage("OnEnterRoundHandler");
        TestClient.PumpUntil(() => Current == MainStateManager.State.BuyInGamePropUI);
        // Checking in to the first round sets curRoundId to 11 and the UI state to CheckIn, and
        // moves to the pre-game prop panel.
        Assert.Equal(11, CallCenter.Instance.GetModule<IWorldMatch>().curRoundId);
        Assert.Equal(WorldMatchUIState.CheckIn, CommonUIInfo.Instance.worldMatchUIState);

        // 配对失败: 报名留着, 再按开始重新配对
        mServer.ForcedErrors[typeof(RequestWorldMatchPairing)] = (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_WORLD_CHALLENGE_ARENA_ID_ERROR;
        BuyInGamePropPanelScr panel = TestClient.EnterWindow<BuyInGamePropPanelScr>();
        panel.OnClickStart();
        // The failed pairing ends the start animation without leaving the panel and keeps the
        // check-in, so once the forced error is cleared, pressing start again pairs and loads the
        // round.
        TestClient.PumpUntil(() => !BuyInGamePropPanelScr.IsInStartAnimationState);
        mServer.ForcedErrors.Clear();
        Assert.Equal(WorldMatchUIState.CheckIn, CommonUIInfo.Instance.worldMatchUIState);
        panel.OnClickStart();
        StartLoadedRound();
        Play(7600, 10, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500);
        // At this point rivalData is null and own score is 1400; the result window fills in the
        // rival's data later.
        TestClient.PumpUntil(() => CallCenter.Instance.GetModule<IWorldMatchResult>().VSResult.rivalData == null);
        Assert.Equal(MainStateManager.State.WorldMatchResult, Current);
        Assert.Equal(1400, CallCenter.Instance.GetModule<IWorldMatchResult>().VSResult.selfData.score);
        // 下过的这一场带着自己的分数, 以对手的世界赛积分结束; 结果界面等来对手的成绩
        VersusListItemMsgInfo played = mServer.FindAccount(DataManager.Instance.CharInfo.accid).Versus.Find(v => v.SelfScore == 1400);
        Assert.Equal(1, played.IsFinished);
        WorldMatchResult result = TestClient.EnterWindow<WorldMatchResult>(true);
        // The wait panel hides once the rival's result arrives. The song and rival name then match
        // the server entry, and the win mark shows only if 1400 beats the rival score.
        TestClient.PumpUntil(() => !result.mSongScoreWaitDown.activeSelf);
        Assert.Equal(played.SongName, result.mMusicName.text);
        Assert.Equal(played.RivalName, result.mLabelNameDown.text);
        Assert.Equal(played.RivalScore, CallCenter.Instance.GetModule<IWorldMatchResult>().VSResult.rivalData.score);
        Assert.Equal(1400 > played.RivalScore, result.mSpeWinUp.activeSelf);
        // 结果返回世界赛界面: 报名时压下的一项已取出
        result.gameObject.SendMessage("OnClickReturn");
        TestClient.PumpUntil(() => Current == MainStateManager.State.WorldMatch);
        Assert.Equal(depth, MainStateManager.Instance.OldStates.Length);
    }

    // 报名的一局暂停后退出: 回到世界赛界面, 报名时压下的一项已取出
    [Fact]
    public void CheckedInRoundLeftFromItsPausePanelReturnsToTheWorldMatch()
    {
        WorldMatchPanelUI window = EnterWorldMatch();
        window.typeInner.GetComponentsInChildren<WorldMatchTypeItem>(true)[0].gameObject.SendMessage("OnClick");
        // Depth is saved before check-in, as in the test above.
        int depth = MainStateManager.Instance.OldStates.Length;
        window.roundInnder.GetComponentsInChildren<WorldMatchRoundItem>(true)[0].gameObject.SendMessage("OnEnterRoundHandler");
        TestClient.PumpUntil(() => Current == MainStateManager.State.BuyInGamePropUI);
        TestClient.EnterWindow<BuyInGamePropPanelScr>().OnClickStart();
        StartLoadedRound();
        Play(1000, 10);
        // Pausing shows the pause panel in the scene, and its exit handler leaves the round and
        // goes straight back to the world match.
        mScene.GetComponent<GameLogic>().GamePause();
        mScene.GetComponentsInChildren<WorldMatchPausePanelClick>(true)[0].gameObject.SendMessage("OnExitWorldMatch");
        TestClient.PumpUntil(() => Current == MainStateManager.State.WorldMatch);
        Assert.Equal(depth, MainStateManager.Instance.OldStates.Length);
    }

    [Fact]
    public void VersusListPopsAFinishedVersusResult()
    {
        // Saved before entering, because here the entry itself goes on to the result.
        int depth = MainStateManager.Instance.OldStates.Length;
        EnterWorldMatch();
        // This account has two versus entries on entry, and the finished one makes the entry land
        // on the result screen instead of the hall.
        Assert.Equal(MainStateManager.State.WorldMatchResult, Current);
        Assert.Equal(2, CallCenter.Instance.GetModule<IWorldMatch>().MyVersusListInfosMsg.mVersusListItems.Count);

        WorldMatchResult result = TestClient.EnterWindow<WorldMatchResult>(true);
        Assert.Equal("Momo", result.mLabelNameDown.text);
        // xUnit's StartsWith takes the expected prefix first, so this checks that the own nick
        // begins with the label text.
        Assert.StartsWith(result.mLabelNameUp.text, DataManager.Instance.CharInfo.nick);
        Assert.True(result.mSpeWinUp.activeSelf);
        Assert.Equal("Love Story", result.mMusicName.text);
        // 对手的头像是服务器给的地址上的图片; 自己没有头像
        ResourceManager.Instance.gameObject.SendMessage("Update");
        // Update lets ResourceManager deliver the rival's head image from the address the server
        // gave; the player has no head image, so that image stays hidden.
        Assert.True(result.mHeadImgDown.gameObject.activeSelf);
        Assert.False(result.mHeadImgUp.gameObject.activeSelf);

        // 炫耀: 在分享框里选朋友圈, 结果界面拍照分享, 之后炫耀按钮收起
        ShareBoxSrc box = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("ShareBoxSrc"))).GetComponent<ShareBoxSrc>();
        // The share box must exist before show-off is clicked; choosing the circle share hides the
        // show-off button on the result screen.
        result.gameObject.SendMessage("OnClickShowOff");
        box.gameObject.SendMessage("ShareToCircle");
        Assert.False(result.mBtnShowOff.activeSelf);

        result.gameObject.SendMessage("OnClickReturn");
        TestClient.PumpUntil(() => Current == MainStateManager.State.WorldMatch);
        // Returning clears VSResult and pops back to the depth saved before entering.
        Assert.Null(CallCenter.Instance.GetModule<IWorldMatchResult>().VSResult);
        Assert.Equal(depth, MainStateManager.Instance.OldStates.Length);

        // 看过的结果不再列出, 再进来不再弹出
        EnterWorldMatch();
        // The viewed result is gone from the list and one entry remains, so entering now stays in
        // the hall.
        Assert.Equal(MainStateManager.State.WorldMatch, Current);
        Assert.Single(CallCenter.Instance.GetModule<IWorldMatch>().MyVersusListInfosMsg.mVersusListItems);
    }

    [Fact]
    public void BuyDialogBuysAShopItem()
    {
        System.Collections.Generic.List<ShopItem> items = null;
        // Fetches shop items with the default tag type and 0; only the callback's list is kept.
        CallCenter.Instance.GetModule<IShop>().GetShopItem(default(DressTagType), 0, (res, err, list, p) => items = list, null);
        TestClient.PumpUntil(() => items != null);
        BuyStateSrc dialog = new GameObject("buy").AddComponent<BuyStateSrc>();
        // LbDays gets two labels before SetData, which fills the dialog from the first item: price
        // 500, with the second time toggle hidden.
        dialog.LbDays = new UILabel[] { new GameObject("d1").AddComponent<UILabel>(), new GameObject("d2").AddComponent<UILabel>() };
        dialog.SetData(items[0]);
        Assert.Equal("500", dialog.LbPrice.text);
        Assert.False(dialog.TgTime2.gameObject.activeSelf);

        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        int money = account.Role.game_money;
        dialog.gameObject.SendMessage("OnClickBuy");
        // Buying records one Bought entry with the item's type id on the server and takes 500 gold
        // off.
        TestClient.PumpUntil(() => account.Bought.Count == 1);
        Assert.Equal(items[0].commodity.item_type_id, account.Bought[0].ItemType);
        Assert.Equal(money - 500, account.Role.game_money);
    }

    [Fact]
    public void BagShowsARareClothAndItsLevelUpOpens()
    {
        SwitchStateHelper.SwitchState(MainStateManager.State.RareCloth, null);
        TestClient.PumpUntil(() => Current == MainStateManager.State.RareCloth);
        RareBptData cloth = CallCenter.Instance.GetModule<IRareBpt>().ItemDescList[0];
        BagItemSrc item = new GameObject("bag").AddComponent<BagItemSrc>();
        // SetData gets an empty texture dictionary and a null last argument; the bag item shows
        // the cloth's name and the level bar 1/10.
        item.SetData(cloth.name, cloth, new System.Collections.Generic.Dictionary<string, Texture>(), null);
        Assert.Equal("Phoenix dress", item.LbName.text);
        Assert.Equal("1/10", item.LbLevelBarTitle.text);

        // 服务器拒绝: 显示这个错误码的文字, 不切换
        MessageBox box = TestClient.CreateMessageBox();
        // RequestAllPromoteInfo fails with ERROR_NOT_FOUND, so the box shows that code's text and
        // the state stays RareCloth. After the error is cleared, the same click moves to
        // ClothLevelUp with this cloth's promote info.
        mServer.ForcedErrors[typeof(RequestAllPromoteInfo)] = GameServer.ERROR_NOT_FOUND;
        item.gameObject.SendMessage("OnClickLevelUp");
        TestClient.PumpUntil(() => box.sigleLabel.text == "没有找到");
        Assert.Equal(MainStateManager.State.RareCloth, Current);
        mServer.ForcedErrors.Clear();
        item.gameObject.SendMessage("OnClickLevelUp");
        TestClient.PumpUntil(() => Current == MainStateManager.State.ClothLevelUp);
        Assert.Equal(cloth.id, CallCenter.Instance.GetModule<IRareBpt>().LastAllPromoteInfo.item.type_id);
    }

    [Fact]
    public void PropShopSellsAScorePropAndRefusesOneForWantOfGold()
    {
        BuyPropUI shop = TestClient.EnterWindow<BuyPropUI>();
        // The world match score type lists a single item, priced 200.
        shop.EnterBuyPropState(BuyPropType.WorldMatchScore);
        TestClient.PumpUntil(() => shop.listItemRoot.gameObject.GetComponentsInChildren<BuyPropItemScr>(true).Length == 1);
        BuyPropItemScr item = shop.listItemRoot.gameObject.GetComponentsInChildren<BuyPropItemScr>(true)[0];
        Assert.Equal("200", item.priceLable.text);

        MessageBox box = TestClient.CreateMessageBox();
        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        int money = account.Role.game_money;
        int score = account.Role.worldMatchScore;
        item.gameObject.SendMessage("OnClickBuyItem");
        // Buying takes 200 gold and adds 10 to worldMatchScore, on both server and client; the
        // wait watches the client's money, which changes once the reply arrives.
        TestClient.PumpUntil(() => DataManager.Instance.CharInfo.game_money == money - 200);
        Assert.Equal(money - 200, account.Role.game_money);
        Assert.Equal(score + 10, account.Role.worldMatchScore);
        Assert.Equal(score + 10, DataManager.Instance.CharInfo.worldMatchScore);

        // Gold is set to 150 on the server only, below the price of 200. The refused purchase
        // still brings the client's money to 150, leaves the score unchanged and shows the
        // not-enough-gold text.
        account.Role.game_money = 150;
        item.gameObject.SendMessage("OnClickBuyItem");
        TestClient.PumpUntil(() => DataManager.Instance.CharInfo.game_money == 150);
        Assert.Equal(150, account.Role.game_money);
        Assert.Equal(score + 10, account.Role.worldMatchScore);
        Assert.Equal("金币不足", box.sigleLabel.text);
    }

    // 开局面板的开始: 带上买到的一局里有效果的道具和邀请的伙伴, 玩第 1 关的歌的关卡 (Data/Level/101.txt)
    [Fact]
    public void PreGamePanelStartsAnAdventureWithAnOwnedPropAndAnInvitedPartner()
    {
        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        int hp = account.Role.hp;
        // Enough gold for both prop purchases, which the later counts show went through.
        account.Role.game_money = 5300;
        int bought = -1, stamina = -1, invited = -1, other = -1, deleted = -1;
        IAdventure adventure = CallCenter.Instance.GetModule<IAdventure>();
        CallCenter.Instance.GetModule<IProp>().BuyProp(2, (res, e, id, n, item) => bought = e, null);    // ServerData.json: 道具 2 分数翻倍
        CallCenter.Instance.GetModule<IProp>().BuyProp(1, (res, e, id, n, item) => stamina = e, null);   // 道具 1 体力, 一局里没有效果
        adventure.AddInvitePartner(900001, (ret, p) => invited = ret, null);
        adventure.AddInvitePartner(900002, (ret, p) => other = ret, null);
        // Waits for all four callbacks, whatever code they return; 900002 is then removed, so only
        // 900001 stays on the invite list.
        TestClient.PumpUntil(() => bought != -1 && stamina != -1 && invited != -1 && other != -1);
        adventure.DeleteInvitePartner(900002, (ret, p) => deleted = ret, null);
        TestClient.PumpUntil(() => deleted != -1);
        Assert.DoesNotContain(CommonUIInfo.Instance.AdvInvitedList, p => p.accid == 900002);
        SwitchStateHelper.SwitchState(MainStateManager.State.BuyInGamePropUI, null);     // 买过道具: 面板向服务器取拥有的道具
        TestClient.PumpUntil(() => Current == MainStateManager.State.BuyInGamePropUI);
        BuyInGamePropPanelScr panel = TestClient.EnterWindow<BuyInGamePropPanelScr>();
        // An InvitedSrc slot is added to the panel so that starting has a place to show the
        // invited partner.
        panel.InvitedPlayerScr.Add(new GameObject("slot").AddComponent<InvitedSrc>());

        panel.OnClickStart();
        StartLoadedRound();
        // Starting costs one hp on server and client and leaves the stage at 1. Prop 2 is used up
        // while prop 1 stays, on both sides.
        Assert.Equal(hp - 1, account.Role.hp);
        Assert.Equal(hp - 1, DataManager.Instance.CharInfo.hp);
        Assert.Equal(1, account.StageIndex);        // 开始不算过关
        Assert.Equal(1, CommonUIInfo.Instance.GameInfo.LevelIndex);
        Assert.Equal(0, account.Props[2]);
        Assert.Equal(1, account.Props[1]);
        Assert.Equal(0, DataManager.Instance.InGamePropList.Find(p => p.Id == 2).Num);
        Assert.Equal(1, DataManager.Instance.InGamePropList.Find(p => p.Id == 1).Num);
        // The added slot is shown for the invited partner.
        Assert.True(panel.InvitedPlayerScr[0].gameObject.activeSelf);
        Play(7600, 10, 1000, 1500, 2000, 2500, 3000);   // 500 分
        // The 500 points played are doubled by prop 2 to a SongScore of 1000, and prop 2 is the
        // only effect item recorded as used.
        Assert.Equal(1000, CommonUIInfo.Instance.ResultInfo.SongScore);
        Assert.Equal(2, Assert.Single(CommonUIInfo.Instance.ResultInfo.UsedEffectItem).ID);
        TestClient.PumpUntil(() => mScene.GetComponentsInChildren<CoreGamePropShowAniItem>(true).Length == 1);
        // The in-game prop animation shows prop 2's description.
        Assert.Equal("double score", mScene.GetComponentsInChildren<CoreGamePropShowAniItem>(true)[0].propDescriptLabel.text);    // 道具 2 的说明
        TestClient.PumpUntil(() => CommonUIInfo.Instance.GameResult != null);
        // Once the round's result exists, the server holds no round items for the account.
        Assert.Empty(account.RoundItems);

    }
}
