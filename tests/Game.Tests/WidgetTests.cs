/*
 * Exercises widgets and a panel loader on engine objects without a server. It covers the loader's
 * enter and leave, a button blocked by UILocker, grid layout, how the page control fills its
 * slots, the message box fixer and digit sprites. Most tests build GameObjects by hand and trigger
 * behaviour through SendMessage, and they share the server collection because the UI lock is
 * global.
 */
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
        // Assert.Single both checks that there is exactly one window and returns it; entering also
        // points RankMainWindow.Instance at that window.
        RankMainWindow window = Assert.Single(root.GetComponentsInChildren<RankMainWindow>(true));
        Assert.Same(window, RankMainWindow.Instance);

        loader.OnLeaveUI();
        // Leaving removes the window from under the root, inactive copies included.
        Assert.Empty(root.GetComponentsInChildren<RankMainWindow>(true));
    }

    [Fact]
    public void LockedUIDropsAClickAndAnUnlockedOneReachesOnClickLock()
    {
        UIGridPlusComp grid = new GameObject("grid").AddComponent<UIGridPlusComp>();
        // With two per line, both children fall in one row, so the second moves to x 200 when
        // Reposition runs.
        grid.maxPerLine = 2;
        new GameObject("a").transform.parent = grid.transform;
        Transform second = new GameObject("b").transform;
        second.parent = grid.transform;
        UIButtonDerive button = new GameObject("button").AddComponent<UIButtonDerive>();
        button.target = grid.gameObject;
        button.functionName = "Reposition";

        // While locked under the key "test", the click never reaches Reposition and the second
        // child stays at x 0; unlocking with the same key lets the next click through.
        UILocker.LockUI("test");
        button.gameObject.SendMessage("OnClick");
        Assert.Equal(0f, second.localPosition.x);

        UILocker.UnlockUI("test");
        button.gameObject.SendMessage("OnClick");
        Assert.Equal(200f, second.localPosition.x);
    }

    [Fact]
    public void GridWithoutALineLimitLaysItsChildrenInOneLine()
    {
        UIGridPlusComp grid = new GameObject("grid").AddComponent<UIGridPlusComp>();
        new GameObject("a").transform.parent = grid.transform;
        Transform second = new GameObject("b").transform;
        second.parent = grid.transform;
        // Start lays the children out too; with no line limit set, the second child lands at (200,
        // 0, 0) on the same line as the first.
        grid.gameObject.SendMessage("Start");
        Assert.Equal(new Vector3(200f, 0f, 0f), second.localPosition);
    }

    // 六个位置的翻页控件, 每页 5 条
    static UIPageControlComp Pages(int itemCount)
    {
        // Six UIPageContent slots are named 0 to 5 so that Page can find them by name. pageSize is
        // 5 over itemCount numbers, so 25 items make 5 pages and 40 make 8.
        UIPageControlComp pages = new GameObject("pages").AddComponent<UIPageControlComp>();
        for (int i = 0; i < 6; i++)
        {
            new GameObject(i.ToString()).AddComponent<UIPageContent>().transform.parent = pages.transform;
        }
        pages.pageSize = 5;
        ArrayList items = new ArrayList();
        for (int i = 0; i < itemCount; i++)
        {
            items.Add(i);
        }
        pages.pageData = items;
        return pages;
    }

    static int Page(UIPageControlComp pages, int slot)
    {
        return pages.transform.FindChild(slot.ToString()).GetComponent<UIPageContent>().Page;
    }

    [Fact]
    public void PageControlMovesToThePageAsked()
    {
        UIPageControlComp pages = Pages(25);
        // Before any change, slot 0 shows page 1.
        Assert.Equal(1, Page(pages, 0));

        pages.ChangePage(3);
        // After ChangePage(3), slot 0 holds page 3, slot 1 page 2 and slot 2 page 4.
        Assert.Equal(new[] { 3, 2, 4 }, new[] { Page(pages, 0), Page(pages, 1), Page(pages, 2) });

        // 六页以上也放得下; 前几页: 第 2 页居中, 前后是第 1、3 页
        pages = Pages(40);
        pages.ChangePage(1);
        // With 40 items, ChangePage(1) puts pages 2, 1 and 3 in slots 0 to 2.
        Assert.Equal(new[] { 2, 1, 3 }, new[] { Page(pages, 0), Page(pages, 1), Page(pages, 2) });
    }

    [Fact]
    public void MessageBoxFixerIsFoundByItsFileNameAndKeepsTheBoxCentred()
    {
        GameObject fix = (GameObject)Object.Instantiate(Resources.Load("UI/Copy/FixMesaageBoxForMoveScreen"));
        MessageBox box = Assert.Single(fix.GetComponentsInChildren<MessageBox>(true));
        box.transform.localPosition = new Vector3(50f, 0f, 0f);
        // One Update moves the box from x 50 back to the origin.
        fix.SendMessage("Update");
        Assert.Equal(Vector3.zero, box.transform.localPosition);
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
        // 305 becomes the child sprites num_3, num_0 and num_5 in child order; the trailing space
        // comes from the loop.
        Assert.Equal("num_3 num_0 num_5 ", shown);
    }
}
