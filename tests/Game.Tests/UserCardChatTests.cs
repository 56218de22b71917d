/*
 * Drives the other player's card, role creation and private chat through their panels on engine
 * objects, against a GameServer that each test instance starts and stops itself. Each test logs in
 * through TestClient and switches state with SwitchStateHelper. It then pumps the client until a
 * callback or a UI field settles, and asserts on widgets and on the server's own Account records.
 * EnterCard is the shared way into a card: it records the target id, waits for the switch
 * callback, then builds the panel from a fresh loader. The collection attribute keeps these tests
 * from running at the same time as the others in the server collection, since CallCenter and
 * DataManager are shared singletons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// 另一个玩家的名片, 创建角色, 私聊: 在引擎替身上对着服务器替身
[Collection("server")]
public class UserCardChatTests : IDisposable
{
    /// <summary>
    /// Player ids the test server already knows: the card for Xiaoyu shows the name Xiaoyu and
    /// popularity 900, and a chat with Tutu opens with ClothRank4.
    /// </summary>
    const long Tutu = 900003;
    const long Xiaoyu = 900005;
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own server and message
    /// box; the constructor starts the server and Dispose stops it.
    /// </summary>
    readonly GameServer mServer = new GameServer();
    readonly MessageBox mBox;

    public UserCardChatTests()
    {
        mServer.Start(0);
        // Created after the server starts; tests read its sigleLabel for prompts, and PressOk
        // clicks its OK button.
        mBox = TestClient.CreateMessageBox();
    }

    public void Dispose()
    {
        // CallCenter is a singleton, so it is closed before the server stops, and the next test
        // does not inherit this test's client connection.
        CallCenter.Instance.Close();
        mServer.Stop();
    }

    // 切换到名片 (切换命令取回资料, 或 UserInfo 取缓存), 再由加载器进入名片界面
    static PanelUserCard EnterCard(long playerId, MainStateManager.State state = MainStateManager.State.NewUserCard)
    {
        // 排行榜等打开名片前先记下要看的玩家
        DataManager.Instance.UserInfo.AccountID = playerId;
        // Nullable so the wait can tell whether the switch callback has run; any result ends the
        // wait, success or not, and only then is the loader entered.
        CallCenter.ResultType? result = null;
        SwitchStateHelper.SwitchState(state, (res, ret) => result = res);
        TestClient.PumpUntil(() => result != null);

        // A new loader for each call; panelResPath must be set before OnEnterUI, which builds the
        // panel under uiRoot.
        PanelUserCardPrefabLoader loader = new GameObject("loader").AddComponent<PanelUserCardPrefabLoader>();
        loader.panelResPath = "PanelUserCard";
        loader.OnEnterUI();
        // Passing true includes inactive children, so the card is found even while its object is
        // inactive.
        return loader.uiRoot.gameObject.GetComponentsInChildren<PanelUserCard>(true)[0];
    }

    void PressOk()
    {
        // Sends OnClickBtn with the OK button's object as its argument, as a click on that button
        // would, which answers whatever prompt the box is showing.
        mBox.gameObject.SendMessage("OnClickBtn", mBox.btnOK.gameObject);
    }

    [Fact]
    public void OwnCardShowsTheDataAndListsTheGiftsSent()
    {
        // Using ticks as the login key gives every run a fresh account, so no gift or contact is
        // left over from an earlier test.
        TestClient.LoginAs(mServer, DateTime.UtcNow.Ticks);
        int sent = -1;
        CallCenter.Instance.GetModule<INewUserCard>().SendGift(Tutu, 1, (ret, reply) => sent = ret);
        // Waits for return code 0 from SendGift, so the gift exists on the server before the card
        // asks for its list.
        TestClient.PumpUntil(() => sent == 0);

        PanelUserCard card = EnterCard(DataManager.Instance.CharInfo.accid);
        Assert.Equal(DataManager.Instance.CharInfo.nick, card.mPlayerName.text);
        // A new account starts at level 1, and on one's own card the make-friends button is
        // hidden.
        Assert.Equal("1", card.mLevel.text);
        Assert.True(card.mData.activeSelf);
        Assert.False(card.mSelectMakeFriends.gameObject.activeSelf);

        card.OnSelectGift();
        // The gift tab loads its list from the server. Exactly one label, carrying the receiver's
        // name Tutu, stands for the single gift sent above, and the data page is hidden meanwhile.
        TestClient.PumpUntil(() => card.mGift.GetComponentsInChildren<UILabel>(true).Length == 1);
        Assert.Equal("Tutu", card.mGift.GetComponentsInChildren<UILabel>(true)[0].text);
        Assert.False(card.mData.activeSelf);
    }

    [Fact]
    public void FriendAddedAndDeletedFromTheCard()
    {
        TestClient.LoginAs(mServer, DateTime.UtcNow.Ticks);
        // The server-side account, read later to check the contact list directly.
        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        PanelUserCard card = EnterCard(Xiaoyu);
        Assert.Equal("Xiaoyu", card.mPlayerName.text);
        Assert.Equal("900", card.mPopularity.text);
        Assert.True(card.mSelectMakeFriends.gameObject.activeSelf);

        // 加好友: 先查联系人格子, 再选好友
        card.OnSelectMakeFriends();
        // The prompt asks whether to befriend or follow, and OK picks friend. The card then swaps
        // make-friends for delete-friend, and the server stores Xiaoyu as ContactFriend.
        TestClient.PumpUntil(() => mBox.sigleLabel.text == "加TA为好友, 还是关注TA?");
        PressOk();
        TestClient.PumpUntil(() => card.mSelectDelFriend.gameObject.activeSelf);
        Assert.Equal(GameServer.ContactFriend, account.Contacts[Xiaoyu]);
        Assert.False(card.mSelectMakeFriends.gameObject.activeSelf);

        // 删好友: 确认后服务器不再有这个联系人
        card.OnSelectDelFriend();
        // OK confirms the deletion: the contact is removed entirely rather than downgraded, and
        // the box reports the ended friendship.
        PressOk();
        TestClient.PumpUntil(() => card.mSelectMakeFriends.gameObject.activeSelf);
        Assert.False(account.Contacts.ContainsKey(Xiaoyu));
        Assert.Equal("已解除好友关系", mBox.sigleLabel.text);
    }

    [Fact]
    public void RoleCreatedWithTheChosenGenderAndName()
    {
        // The flag is false here, and the wait after the create click guards CharInfo against
        // null.
        TestClient.LoginAs(mServer, DateTime.UtcNow.Ticks, false);
        PanelCreateRole panel = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("PanelCreateRole"))).GetComponent<PanelCreateRole>();
        // Start is sent by hand; the panel then fills labelSelect with a name, which the wait
        // below expects.
        panel.gameObject.SendMessage("Start");
        TestClient.PumpUntil(() => !string.IsNullOrEmpty(panel.labelSelect.text));

        // 没有名字时不创建
        string name = panel.labelSelect.text;
        // An empty name is refused with a prompt, and after OK the panel fills in a different name
        // from the first.
        panel.labelSelect.text = "";
        panel.gameObject.SendMessage("OnClickCreate");
        Assert.Equal("名字不能为空", mBox.sigleLabel.text);
        PressOk();
        TestClient.PumpUntil(() => !string.IsNullOrEmpty(panel.labelSelect.text));
        Assert.NotEqual(name, panel.labelSelect.text);

        // Choosing female shows winCR, and the role created next carries Gender.Female and the
        // shown name on the server.
        panel.gameObject.SendMessage("OnChoseFemale");
        Assert.True(panel.winCR.activeSelf);
        panel.gameObject.SendMessage("OnClickCreate");
        TestClient.PumpUntil(() => DataManager.Instance.CharInfo != null && DataManager.Instance.CharInfo.nick == panel.labelSelect.text);
        MobileCharInfo role = mServer.FindAccount(DataManager.Instance.CharInfo.accid).Role;
        Assert.Equal((int)Gender.Female, role.profile_sex);
        Assert.Equal(panel.labelSelect.text, role.nick);
    }

    [Fact]
    public void CachedCardKeepsItsTabs()
    {
        TestClient.LoginAs(mServer, DateTime.UtcNow.Ticks);
        // With true, the UserInfo switch fetches from the server. Xiaoyu is fetched and then Tutu,
        // so the last data loaded belongs to Tutu.
        DataManager.Instance.reload_userinfo = true;
        EnterCard(Xiaoyu, MainStateManager.State.UserInfo);
        EnterCard(Tutu);
        // 最后取回的是别人的名片, 小雨的名片取自缓存: 页签仍按她的资料显示
        DataManager.Instance.reload_userinfo = false;
        // With reload off, Xiaoyu's card comes from the cache. Its tabs must follow her cached
        // data rather than Tutu's, so make-friends and chat both show.
        PanelUserCard card = EnterCard(Xiaoyu, MainStateManager.State.UserInfo);
        Assert.Equal("Xiaoyu", card.mPlayerName.text);
        Assert.True(card.mSelectMakeFriends.gameObject.activeSelf);
        Assert.True(card.mSelectChat.gameObject.activeSelf);
    }

    [Fact]
    public void ChatWithAPlayerOpensFromTheSwitchAndSends()
    {
        long key = DateTime.UtcNow.Ticks;
        // Logging in with key + 1 and then with key creates two accounts: the first becomes the
        // chat peer and the second the player.
        TestClient.LoginAs(mServer, key + 1);
        MobileCharInfo peer = DataManager.Instance.CharInfo;
        TestClient.LoginAs(mServer, key);
        // 看过TA的名片, 再切换到私聊
        DataManager.Instance.reload_userinfo = true;
        EnterCard(peer.accid, MainStateManager.State.UserInfo);
        CallCenter.ResultType? result = null;
        // The extra arguments, true and the peer id, open the chat with that player; here the wait
        // needs SUCCEED, not just any result.
        SwitchStateHelper.SwitchState(MainStateManager.State.ChatContent, (res, ret) => result = res, true, peer.accid);
        TestClient.PumpUntil(() => result == CallCenter.ResultType.SUCCEED);
        ChatUI chat = TestClient.EnterWindow<ChatUI>();
        Assert.Equal(peer.nick, chat.mPlayerNameLable.text);
        Assert.Equal("ClothRank1", chat.mClothRankSp.spriteName);

        chat.mInput.value = "hello";
        chat.gameObject.SendMessage("OnClickSend");
        // Sending adds one item under mListRoot and empties the input.
        TestClient.PumpUntil(() => chat.mListRoot.childCount == 1);
        Assert.Equal("hello", chat.mListRoot.GetChild(0).GetComponent<ChatContentItem>().mText.text);
        Assert.Equal("", chat.mInput.value);
        // 第二条排在第一条下面
        chat.mInput.value = "hi";
        chat.gameObject.SendMessage("OnClickSend");
        TestClient.PumpUntil(() => chat.mListRoot.childCount == 2);
        // The second item has the lower y, so later messages are laid out below earlier ones.
        Assert.True(chat.mListRoot.GetChild(1).localPosition.y < chat.mListRoot.GetChild(0).localPosition.y);
        ChatContentInfo[] history = null;
        // The server's history holds both texts in the order they were sent.
        NetBase.GetHistoryRecord((int)peer.accid, (ret, chats) => history = chats);
        TestClient.PumpUntil(() => history != null);
        Assert.Equal(new[] { "hello", "hi" }, Array.ConvertAll(history, c => c.Text));

        // 与种子玩家私聊: 带着TA的形象和衣服等级打开
        result = null;
        // A chat with the seeded player Tutu shows ClothRank4, where the new peer showed
        // ClothRank1.
        SwitchStateHelper.SwitchState(MainStateManager.State.ChatContent, (res, ret) => result = res, true, Tutu);
        TestClient.PumpUntil(() => result == CallCenter.ResultType.SUCCEED);
        Assert.Equal("ClothRank4", TestClient.EnterWindow<ChatUI>().mClothRankSp.spriteName);
        // 同一个聊天界面再打开与TA私聊: 不留上一位的聊天条目
        chat.OnLeaveUI();
        chat.OnEnterUI();
        TestClient.PumpUntil(() => !CallCenter.Instance.IsProcessingRequest);
        Assert.Equal(0, chat.mListRoot.childCount);
        Assert.Equal("ClothRank4", chat.mClothRankSp.spriteName);
    }
}
