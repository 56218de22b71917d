using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// 排行榜界面、动态滚动列表和戒指商店, 在引擎替身上对着服务器替身
[Collection("server")]
public class RankWindowTests : LoggedInTest
{
    // 预制体里列表的内容: pages 个页条目, 每页 rows 行
    static List<RenQiListItem> AddPages(UIDynamicScorllComp list, int pages, int rows)
    {
        // Shorthand for the popularity list: pages of DynamicScrollRenQiList holding RenQiListItem
        // rows.
        return AddPages<DynamicScrollRenQiList, RenQiListItem>(list, pages, rows);
    }

    /// <summary>
    /// Rows are returned page by page, so the row at row r of page p has index p × rows + r; with 3
    /// pages of 10, rows[24] is row 4 of page 2.
    /// </summary>
    static List<TRow> AddPages<TPage, TRow>(UIDynamicScorllComp list, int pages, int rows) where TPage : UIDynamicScrollItem, new() where TRow : Component, new()
    {
        List<TRow> items = new List<TRow>();
        // pageSize must equal the rows built per page, or data would be laid out over rows that do
        // not exist.
        list.pcc.pageSize = rows;
        for (int p = 0; p < pages; p++)
        {
            TPage page = new GameObject("page" + p).AddComponent<TPage>();
            page.transform.parent = list.transform;
            // Pages are appended in order, so a page's index in dynamicItems starts out as its
            // page number.
            list.dynamicItems.Add(page);
            for (int r = 0; r < rows; r++)
            {
                TRow row = new GameObject("row" + r).AddComponent<TRow>();
                row.transform.parent = page.transform;
                items.Add(row);
            }
        }
        return items;
    }

    // 切换到排行榜(先取周挑战榜), 再由加载器进入界面
    static RankMainWindow EnterRankWindow()
    {
        CallCenter.ResultType? result = null;
        SwitchStateHelper.SwitchState(MainStateManager.State.RankMainWindow, (res, ret) => result = res);
        TestClient.PumpUntil(() => result != null);
        // SwitchState calls back only after the target's request replies, and by then the current
        // state must already be the rank window.
        Assert.Equal(MainStateManager.State.RankMainWindow, MainStateManager.Instance.CurState.state);

        PanelPrefabComplexParamLoader loader = new GameObject("loader").AddComponent<PanelPrefabComplexParamLoader>();
        loader.panelResPath = "UI/Panels/RankMainWindow";
        // OnEnterUI is called directly, as the host would, and it fills RankMainWindow.Instance,
        // which is returned.
        loader.OnEnterUI();
        return RankMainWindow.Instance;
    }

    [Fact]
    public void DynamicListPagesItsDataOverItsItems()
    {
        UIDynamicScorllComp list = new GameObject("list").AddComponent<UIDynamicScorllComp>();
        // 3 pages × 10 rows = 30 rows for 25 entries, so rows 0–24 get p0–p24 and rows 25–29 have
        // no data.
        List<RenQiListItem> rows = AddPages(list, 3, 10);
        List<UnifiedRankData> data = new List<UnifiedRankData>();
        for (int i = 0; i < 25; i++)
            data.Add(new UnifiedRankData { sName = "p" + i, nRank = i + 1 });
        list.SetGameItemData(UIRankData.FromRankDatas(data));
        Assert.Equal("p10", rows[10].playerName.text);
        Assert.Equal("p24", rows[24].playerName.text);
        // A row with no data is deactivated rather than shown empty.
        Assert.False(rows[25].gameObject.activeSelf);

        // 滚过一页半: 第一个条目挪到第 4 页 (没有数据), 其余不动
        list.scrollView.transform.localPosition = new Vector3(0f, 1.5f * list.gpc.cellHeight, 0f);
        // Pages are moved in LateUpdate, so it is sent after moving the scroll view.
        list.gameObject.SendMessage("LateUpdate");
        Assert.Equal(3, list.dynamicItems[0].mPageIndex);
        // The moved page sits one cellHeight lower per page index: page 3 lands at y = -3 ×
        // cellHeight.
        Assert.Equal(-3 * list.gpc.cellHeight, list.dynamicItems[0].transform.localPosition.y);
        // rows[0] now belongs to page 3, whose first entry would be index 30, past the 25 entries,
        // so it is hidden; page 2 keeps p24.
        Assert.False(rows[0].gameObject.activeSelf);
        Assert.Equal("p24", rows[24].playerName.text);
    }

    [Fact]
    public void WeekChallengeRankShownAfterTheSwitch()
    {
        RankMainWindow window = EnterRankWindow();
        // Passing true includes inactive children, so activeSelf can be checked on the tab that
        // should be showing.
        Assert.True(window.gameObject.GetComponentsInChildren<RankWeekChallenge>(true)[0].gameObject.activeSelf);
        // 周挑战分最高的种子玩家, 取回形象后左边显示
        TestClient.PumpUntil(() => window.userName.text == "Pipi");
        // The left panel shows the top week-challenge player with first place.
        Assert.Equal("第1名", window.clothRankSum.text);
        Assert.True(window.mLeftWindowPalyerInfo.activeSelf);
    }

    [Fact]
    public void ToggleListsTheRankInTheServersOrderAndFetchesTheSelectedAvatar()
    {
        // 本账号存在服务器上的形象: 一件上衣
        AvatarInfo avatar = new AvatarInfo();
        avatar.Sex = 2;
        avatar.item_info.Add(AvatarTests.Item(AvatarInfo.BODY_UPPER, "upper_01"));
        // The avatar is stored on the server role before entering the window, so the later avatar
        // fetch for this account returns it.
        mServer.FindAccount(DataManager.Instance.CharInfo.accid).Role.avt = avatar;
        RankMainWindow window = EnterRankWindow();
        RankRenQi renqi = window.gameObject.GetComponentsInChildren<RankRenQi>(true)[0];
        // 3 pages × 2 rows gives 6 rows for the 5 entries: four seed players and this account.
        List<RenQiListItem> rows = AddPages(renqi.dyScrllContainer, 3, 2);

        window.OnSelect1Change();
        // The first row's name is null until the list reply arrives.
        TestClient.PumpUntil(() => rows[0].playerName.text != null);
        // The names are compared in the order the server sent them; the window does not re-sort
        // them.
        Assert.Equal(new[] { "Coco", "Lulu", "Nono", "Pipi", DataManager.Instance.CharInfo.nick }, rows.GetRange(0, 5).ConvertAll(r => r.playerName.text));
        // The first row starts out highlighted.
        Assert.True(rows[0].backGround.gameObject.activeSelf);
        // Switching to the popularity tab hides the week-challenge tab.
        Assert.False(window.gameObject.GetComponentsInChildren<RankWeekChallenge>(true)[0].gameObject.activeSelf);

        // 点第三行: 它亮起, 左边换成这名玩家
        rows[2].OnClick_Lock();
        Assert.True(rows[2].backGround.gameObject.activeSelf);
        // Selecting a row clears the highlight on the one selected before.
        Assert.False(rows[0].backGround.gameObject.activeSelf);
        TestClient.PumpUntil(() => window.userName.text == "Nono");
        // One resource-manager Update delivers the avatar resources the left window's actors
        // requested.
        ResourceManager.Instance.gameObject.SendMessage("Update");
        TianTianActor male = Array.Find(window.mLeftWindow.GetComponentsInChildren<TianTianActor>(true), a => a.gender == 1);
        // The value is read from the gender 1 actor for the selected seed player.
        Assert.Equal(1003, male.m_AvatarInfo[AvatarInfo.BODY_BACK].type_id);     // 种子玩家自己的形象
        // 榜上的种子玩家可以加为好友
        window.gameObject.SendMessage("SwitchFriendContactType", GameServer.ContactFriend);
        // Success is checked on the server's contact table for this account, not in the client UI.
        TestClient.PumpUntil(() => mServer.FindAccount(DataManager.Instance.CharInfo.accid).Contacts.ContainsKey(900012));

        // 点自己这一行: 左边的女角色穿上服务器上存的形象
        rows[4].OnClick_Lock();
        TestClient.PumpUntil(() => window.userName.text == DataManager.Instance.CharInfo.nick);
        ResourceManager.Instance.gameObject.SendMessage("Update");
        TianTianActor[] actors = window.mLeftWindow.GetComponentsInChildren<TianTianActor>(true);
        // The left window holds two actors, one per gender, and the one shown depends on the
        // selected player's sex.
        Assert.Equal(2, actors.Length);
        TianTianActor shown = Array.Find(actors, a => a.gender == 2);
        Assert.Equal(1002, shown.m_AvatarInfo[AvatarInfo.BODY_UPPER].type_id);
        // The mesh for the stored upper item must be switched on, not just listed in the avatar
        // info.
        Assert.True(CommonTools.GetUnityObjectInChildren(shown.gameObject, "om_body_koubanclo").GetComponent<SkinnedMeshRenderer>().enabled);

        // 情侣榜: 取回两人的形象后左边显示两人; 每一行男方在前
        List<LoverListItem> couples = AddPages<DynamicScrollLoverList, LoverListItem>(window.gameObject.GetComponentsInChildren<RankLover>(true)[0].dySrllContainer, 1, 2);
        window.OnSelect5Change();
        TestClient.PumpUntil(() => window.mManName.text == "Pipi");
        Assert.Equal("Coco", window.mWomanName.text);
        Assert.True(window.mLeftWindowPartnerInfo.activeSelf);
        Assert.Equal("Nono", couples[1].beforeThreePlayerName.text);
        // In the second row the man's name comes first and his partner's second.
        Assert.Equal("Lulu", couples[1].beforePlayerPartnerName.text);
    }

    [Fact]
    public void GiftReceivedRaisesPopularityRowAndCharm()
    {
        // 另一个账号送来一顶皇冠 (关爱 5, 魅力 10)
        long self = DataManager.Instance.CharInfo.accid;
        CallCenter.Instance.Close();
        // The gift is sent from the account mKey + 1, then the test logs back in as mKey to see
        // its effect.
        TestClient.LoginAs(mServer, mKey + 1);
        // -1 is never a reply code here, so any answer ends the wait; 0 is expected for success.
        int sent = -1;
        CallCenter.Instance.GetModule<INewUserCard>().SendGift(self, 2, (ret, reply) => sent = ret);
        TestClient.PumpUntil(() => sent != -1);
        Assert.Equal(0, sent);
        CallCenter.Instance.Close();
        TestClient.LoginAs(mServer, mKey);

        RankMainWindow window = EnterRankWindow();
        // One page of 6 rows holds every account on the popularity list.
        List<RenQiListItem> rows = AddPages(window.gameObject.GetComponentsInChildren<RankRenQi>(true)[0].dyScrllContainer, 1, 6);
        window.OnSelect1Change();
        TestClient.PumpUntil(() => rows[0].playerName.text != null);
        // This account's popularity is 5 after one crown.
        Assert.Equal("5", rows.Find(r => r.playerName.text == DataManager.Instance.CharInfo.nick).playerScore.text);
        // Charm is checked on the server-side role, where the gift raised it by 10.
        Assert.Equal(10, mServer.FindAccount(self).Role.Charm);
    }

    [Fact]
    public void RingBoughtAndOneRefused()
    {
        ILover lover = CallCenter.Instance.GetModule<ILover>();
        List<RingItemData> rings = null;
        lover.RequestGetRingShopItems((res, err, list, p) => rings = list, null);
        // The shop is filled from the server's ring list, fetched first.
        TestClient.PumpUntil(() => rings != null);

        RingShopUI shop = new GameObject("shop").AddComponent<RingShopUI>();
        List<RingItemData> left = null;
        shop.OnCloseCallback = (tex, datas, bought) => left = datas;
        shop.Init(1, rings, null, false);
        RingShopItem[] items = shop.mGridRing.gameObject.GetComponentsInChildren<RingShopItem>(true);
        Assert.Equal("Silver ring", items[0].mLbName.text);

        // 点银戒指, 确认购买: 扣金币, 商店带着剩下的戒指关闭
        MessageBox box = TestClient.CreateMessageBox();
        items[0].gameObject.SendMessage("OnBuyRing");
        Assert.Equal("确定购买Silver ring吗？", box.sigleLabel.text);
        box.gameObject.SendMessage("OnClickBtn", box.btnOK.gameObject);
        TestClient.PumpUntil(() => left != null);
        // 400 gold is left after the silver ring.
        Assert.Equal(400, DataManager.Instance.CharInfo.game_money);
        // The list handed to OnCloseCallback leaves out the bought ring (item 301).
        Assert.DoesNotContain(left, r => r.item_id == 301);
        Assert.False(shop.gameObject.activeSelf);

        // 金戒指金币不够: 被拒并提示, 商店还开着, 服务器没有卖出
        left = null;
        // The shop is opened again with the last Init argument set to true, and OnClickConfirm is
        // sent directly.
        shop.Init(1, rings, null, true);
        shop.gameObject.SendMessage("OnClickConfirm", rings[0]);
        TestClient.PumpUntil(() => !CallCenter.Instance.IsProcessingRequest);
        // Pumping ends once the refusal reply is handled; one shop Update then puts the prompt in
        // the box.
        shop.gameObject.SendMessage("Update");
        Assert.Equal("金币不足，去买一些吗？", box.sigleLabel.text);
        Assert.Null(left);
        Assert.True(shop.gameObject.activeSelf);
        rings = null;
        lover.RequestGetRingShopItems((res, err, list, p) => rings = list, null);
        TestClient.PumpUntil(() => rings != null);
        // A second fetch from the server shows only 302 and 303 left, so the refused purchase sold
        // nothing.
        Assert.Equal(new[] { 302, 303 }, rings.ConvertAll(r => r.item_id));

        // 去买金币: 道具商店开在金币上
        box.gameObject.SendMessage("OnClickBtn", box.btnOK.gameObject);
        // Pressing OK on the low-gold prompt switches the state to BuyProp.
        TestClient.PumpUntil(() => Current == MainStateManager.State.BuyProp);
        Assert.Equal("购买金币", TestClient.EnterWindow<BuyPropUI>().titleLable.text);
    }
}
