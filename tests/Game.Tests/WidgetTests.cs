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
}
