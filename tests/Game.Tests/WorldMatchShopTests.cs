using UnityEngine;
using Xunit;

// 世界大赛大厅与结果, 道具商店, 开局道具面板, 背包与购买对话框: 由加载器进入, 对着服务器替身
[Collection("server")]
public class WorldMatchShopTests : LoggedInTest
{
    static WorldMatchPanelUI EnterWorldMatch()
    {
        SwitchStateHelper.SwitchState(MainStateManager.State.WorldMatch, null);
        TestClient.PumpUntil(() => Current == MainStateManager.State.WorldMatch);
        WorldMatchPanelUI window = TestClient.EnterWindow<WorldMatchPanelUI>(true);
        TestClient.PumpUntil(() => !CallCenter.Instance.IsProcessingRequest);
        return window;
    }

    [Fact]
    public void WorldMatchTypeShowsItsRoundsAndARoundChecksIn()
    {
        WorldMatchPanelUI window = EnterWorldMatch();
        WorldMatchTypeItem[] types = window.typeInner.GetComponentsInChildren<WorldMatchTypeItem>(true);
        Assert.Equal(3, types.Length);
        Assert.Equal("1", types[0].peasonNum.text);

        types[0].gameObject.SendMessage("OnClick");
        Assert.False(window.typeInner.activeSelf);
        WorldMatchRoundItem[] rounds = window.roundInnder.GetComponentsInChildren<WorldMatchRoundItem>(true);
        Assert.Equal(2, rounds.Length);
        Assert.Equal("300", rounds[0].rewardNum.text);

        // 报名费 5000 金币: 金币不够, 不报名
        rounds[1].gameObject.SendMessage("OnEnterRoundHandler");
        Assert.Equal(0, CallCenter.Instance.GetModule<IWorldMatch>().curRoundId);

        rounds[0].gameObject.SendMessage("OnEnterRoundHandler");
        TestClient.PumpUntil(() => Current == MainStateManager.State.BuyInGamePropUI);
        Assert.Equal(11, CallCenter.Instance.GetModule<IWorldMatch>().curRoundId);
        Assert.Equal(WorldMatchUIState.CheckIn, CommonUIInfo.Instance.worldMatchUIState);
    }

    [Fact]
    public void VersusListPopsAFinishedVersusResult()
    {
        EnterWorldMatch();
        Assert.Equal(MainStateManager.State.WorldMatchResult, Current);
        Assert.Equal(2, CallCenter.Instance.GetModule<IWorldMatch>().MyVersusListInfosMsg.mVersusListItems.Count);

        WorldMatchResult result = TestClient.EnterWindow<WorldMatchResult>(true);
        Assert.Equal("Momo", result.mLabelNameDown.text);
        Assert.StartsWith(result.mLabelNameUp.text, DataManager.Instance.CharInfo.nick);
        Assert.True(result.mSpeWinUp.activeSelf);
        Assert.Equal("Love Story", result.mMusicName.text);

        result.gameObject.SendMessage("OnClickReturn");
        TestClient.PumpUntil(() => Current == MainStateManager.State.WorldMatch);
        Assert.Null(CallCenter.Instance.GetModule<IWorldMatchResult>().VSResult);
    }

    [Fact]
    public void BuyDialogBuysAShopItem()
    {
        System.Collections.Generic.List<ShopItem> items = null;
        CallCenter.Instance.GetModule<IShop>().GetShopItem(default(DressTagType), 0, (res, err, list, p) => items = list, null);
        TestClient.PumpUntil(() => items != null);
        BuyStateSrc dialog = new GameObject("buy").AddComponent<BuyStateSrc>();
        dialog.LbDays = new UILabel[] { new GameObject("d1").AddComponent<UILabel>(), new GameObject("d2").AddComponent<UILabel>() };
        dialog.SetData(items[0]);
        Assert.Equal("500", dialog.LbPrice.text);
        Assert.False(dialog.TgTime2.gameObject.activeSelf);

        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        int money = account.Role.game_money;
        dialog.gameObject.SendMessage("OnClickBuy");
        TestClient.PumpUntil(() => account.Bought.Count == 1);
        Assert.Equal(items[0].commodity.item_type_id, account.Bought[0].ItemType);
        Assert.Equal(money - 500, account.Role.game_money);
    }

    [Fact]
    public void PropShopSellsAScorePropAndRefusesOneForWantOfGold()
    {
        BuyPropUI shop = TestClient.EnterWindow<BuyPropUI>();
        shop.EnterBuyPropState(BuyPropType.WorldMatchScore);
        TestClient.PumpUntil(() => shop.listItemRoot.gameObject.GetComponentsInChildren<BuyPropItemScr>(true).Length == 1);
        BuyPropItemScr item = shop.listItemRoot.gameObject.GetComponentsInChildren<BuyPropItemScr>(true)[0];
        Assert.Equal("200", item.priceLable.text);

        MessageBox box = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("MessageBox"))).GetComponent<MessageBox>();
        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        int money = account.Role.game_money;
        int score = account.Role.worldMatchScore;
        item.gameObject.SendMessage("OnClickBuyItem");
        TestClient.PumpUntil(() => DataManager.Instance.CharInfo.game_money == money - 200);
        Assert.Equal(money - 200, account.Role.game_money);
        Assert.Equal(score + 10, account.Role.worldMatchScore);

        account.Role.game_money = 150;
        item.gameObject.SendMessage("OnClickBuyItem");
        TestClient.PumpUntil(() => DataManager.Instance.CharInfo.game_money == 150);
        Assert.Equal(150, account.Role.game_money);
        Assert.Equal(score + 10, account.Role.worldMatchScore);
        Assert.Equal("金币不足", box.sigleLabel.text);
    }

    [Fact]
    public void PreGamePanelStartsAnAdventure()
    {
        BuyInGamePropPanelScr panel = TestClient.EnterWindow<BuyInGamePropPanelScr>();
        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        int hp = account.Role.hp;

        panel.OnClickStart();
        TestClient.PumpUntil(() => !BuyInGamePropPanelScr.IsInStartAnimationState);
        Assert.Equal(hp - 1, account.Role.hp);
        Assert.Equal(2, account.StageIndex);
        Assert.Equal(1, CommonUIInfo.Instance.GameInfo.LevelIndex);

        // 关卡的宝箱: 切换到礼包界面时打开
        SwitchStateHelper.SwitchState(MainStateManager.State.GiftBag, null);
        TestClient.PumpUntil(() => Current == MainStateManager.State.GiftBag);
        Assert.Equal(300, CallCenter.Instance.GetModule<IAdventure>().GetRewardInfoList()[0].Count);
    }
}
