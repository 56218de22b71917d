using System;
using UnityEngine;
using Xunit;

// 邮件, 大喇叭, 活动中心, 日常活跃 窗口: 由加载器进入, 对着服务器替身
[Collection("server")]
public class LobbyWindowTests : IDisposable
{
    readonly GameServer mServer = new GameServer();

    public LobbyWindowTests()
    {
        mServer.Start(0);
        TestClient.LoginAs(mServer, DateTime.UtcNow.Ticks);
    }

    public void Dispose()
    {
        CallCenter.Instance.Close();
        mServer.Stop();
    }

    static T Enter<T>() where T : Component
    {
        PanelPrefabLoader loader = new GameObject("l").AddComponent<PanelPrefabLoader>();
        loader.panelResPath = typeof(T).Name;
        loader.gameObject.SendMessage("OnEnterUI");
        return Assert.Single(loader.uiRoot.gameObject.GetComponentsInChildren<T>(true));
    }

    [Fact]
    public void MailWindowListsFriendMailsAndDrawsOne()
    {
        MailUI window = Enter<MailUI>();
        TestClient.PumpUntil(() => window.gameObject.GetComponentsInChildren<friendMailItemSrc>(true).Length == 2);
        Assert.Equal("2", window.FriendMailNumTex.text);
        Assert.Equal("3", window.SystemMailNumTex.text);
        int money = mServer.FindAccount(10001).Role.game_money;

        friendMailItemSrc item = window.gameObject.GetComponentsInChildren<friendMailItemSrc>(true)[0];
        item.gameObject.SendMessage("OnClickDrawSingleMailReward");
        TestClient.PumpUntil(() => window.gameObject.GetComponentsInChildren<friendMailItemSrc>(true).Length == 1);
        Assert.Equal("1", window.FriendMailNumTex.text);
        Assert.Equal(money + item.mMailItemdata.MailGiftsCounts, mServer.FindAccount(10001).Role.game_money);
    }
}
