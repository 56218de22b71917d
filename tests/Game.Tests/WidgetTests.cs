using System.Collections;
using UnityEngine;
using Xunit;

// 控件与界面加载器, 在引擎替身上 (界面锁是全局的, 不与别的测试同时跑)
[Collection("server")]
public class WidgetTests
{
    [Fact]
    public void LoaderEntersAndLeavesItsWindow()
    {
        PanelPrefabComplexParamLoader loader = new GameObject("loader").AddComponent<PanelPrefabComplexParamLoader>();
        loader.panelResPath = "UI/Panels/RankMainWindow";
        loader.OnEnterUI();
        GameObject root = loader.uiRoot.gameObject;
        RankMainWindow window = Assert.Single(root.GetComponentsInChildren<RankMainWindow>(true));
        Assert.Same(window, RankMainWindow.Instance);

        loader.OnLeaveUI();
        Assert.Empty(root.GetComponentsInChildren<RankMainWindow>(true));
    }

    [Fact]
    public void LockedUIDropsAClickAndAnUnlockedOneReachesOnClickLock()
    {
        UIGridPlusComp grid = new GameObject("grid").AddComponent<UIGridPlusComp>();
        grid.maxPerLine = 2;
        new GameObject("a").transform.parent = grid.transform;
        Transform second = new GameObject("b").transform;
        second.parent = grid.transform;
        UIButtonDerive button = new GameObject("button").AddComponent<UIButtonDerive>();
        button.target = grid.gameObject;
        button.functionName = "Reposition";

        UILocker.LockUI("test");
        button.gameObject.SendMessage("OnClick");
        Assert.Equal(0f, second.localPosition.x);

        UILocker.UnlockUI("test");
        button.gameObject.SendMessage("OnClick");
        Assert.Equal(200f, second.localPosition.x);
    }

    [Fact]
    public void PageControlMovesToThePageAsked()
    {
        UIPageControlComp pages = new GameObject("pages").AddComponent<UIPageControlComp>();
        for (int i = 0; i < 6; i++)
        {
            new GameObject(i.ToString()).AddComponent<UIPageContent>().transform.parent = pages.transform;
        }
        pages.pageSize = 5;
        ArrayList items = new ArrayList();
        for (int i = 0; i < 25; i++)
        {
            items.Add(i);
        }
        pages.pageData = items;
        UIPageContent current = pages.transform.FindChild("0").GetComponent<UIPageContent>();
        Assert.Equal(1, current.Page);

        pages.ChangePage(3);
        Assert.Equal(3, current.Page);
        Assert.Equal(2, pages.transform.FindChild("1").GetComponent<UIPageContent>().Page);
        Assert.Equal(4, pages.transform.FindChild("2").GetComponent<UIPageContent>().Page);
    }

    [Fact]
    public void NumSpriteShowsItsNumberAsDigitSprites()
    {
        UINumSprite number = new GameObject("number").AddComponent<UINumSprite>();
        number.spriteName = "num_";
        number.num = 305;
        string shown = "";
        foreach (UISprite digit in number.gameObject.GetComponentsInChildren<UISprite>(true))
        {
            shown += digit.spriteName + " ";
        }
        Assert.Equal("num_3 num_0 num_5 ", shown);
    }
}
