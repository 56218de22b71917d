/*
 * Runs the launch sequence against a local GameServer, stepping frames by hand. Each test gets its
 * own server, started on port 0 in the constructor with the real port read back from Port, and
 * stopped in Dispose after the client connection is closed.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// 游戏启动: 修字体 -> 预加载资源 -> 登录 -> 进入大厅; 地址配置
[Collection("server")]
public class LaunchTests : IDisposable
{
    readonly GameServer mServer = new GameServer();

    public LaunchTests()
    {
        mServer.Start(0);
    }

    public void Dispose()
    {
        CallCenter.Instance.Close();
        mServer.Stop();
    }

    static void Frame(GameObject go)
    {
        // One frame drives both the launch object and ResourceManager, because launch waits on
        // resource loading.
        go.SendMessage("Update");
        ResourceManager.Instance.gameObject.SendMessage("Update");
    }

    [Fact]
    public void LaunchFixesFontsLoadsAndEntersTheLobby()
    {
        long key = DateTime.UtcNow.Ticks;
        // The tick-based key makes each run log in as a new account, and the port points at this
        // test's server.
        File.WriteAllText("Data/AuthConfig.txt", "unique_key=" + key + "\nnickname=launcher\nstrPicUrl=\nserver_ip=127.0.0.1\nserver_port=" + mServer.Port + "\n");
        // Resets the state so the lobby check below can only be met by this launch.
        MainStateManager.Instance.SwitchState(MainStateManager.State.Empty);

        GameObject go = LaunchObject.Make("ui_font");
        // The loop runs frames for at most five seconds of wall time, until the lobby state is
        // reached and the idle actions are loaded.
        DateTime end = DateTime.UtcNow.AddSeconds(5);
        while (MainStateManager.Instance.CurState.state != MainStateManager.State.Lobby || CommonInfo.Instance.IdleActions == null)
        {
            Assert.True(DateTime.UtcNow < end, "launch did not reach the lobby");
            Frame(go);
            System.Threading.Thread.Sleep(5);
        }

        FontFixer fixer = go.GetComponent<FontFixer>();
        // The fixed font is a new object named after the requested font, not the asset itself.
        Assert.NotSame(fixer.FontAsset, fixer.FixedUIFonts[0].dynamicFont);
        Assert.Equal("ui_font", fixer.FixedUIFonts[0].dynamicFont.name);
        Assert.Equal(new[] { "idle_01", "idle_02", "idle_03" }, CommonInfo.Instance.IdleActions);
        Assert.Equal("victory_female", CommonInfo.Instance.VictoryResultActionFemale);
        Account account = mServer.FindAccount(DataManager.Instance.CharInfo.accid);
        Assert.Equal(key, account.UniqueKey);
        Assert.Equal("launcher", account.PlatformNickName);
        Assert.Equal(account.Role.nick, DataManager.Instance.CharInfo.nick);
        Assert.Contains((Gender)account.Role.profile_sex, new[] { Gender.Male, Gender.Female });
    }

    [Fact]
    public void FontDownloadFailureShowsTheHintAndHoldsTheLaunch()
    {
        // With a font that cannot be found, ten frames leave the hint showing, no font set, no
        // idle actions loaded and no connection opened.
        GameObject go = LaunchObject.Make("no_such_font");
        for (int i = 0; i < 10; i++)
            Frame(go);

        Transform hint = go.transform.Find("LoadingFontHint");
        Assert.True(hint.gameObject.activeSelf);
        Assert.Contains("字体下载失败", hint.GetComponent<UILabel>().text);
        Assert.Null(go.GetComponent<FontFixer>().FixedUIFonts[0].dynamicFont);
        Assert.Null(CommonInfo.Instance.IdleActions);
        Assert.False(CallCenter.Instance.IsConnected);
    }
}
