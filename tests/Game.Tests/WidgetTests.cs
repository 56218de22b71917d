using UnityEngine;
using Xunit;

// 控件与界面加载器, 在引擎替身上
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
}
