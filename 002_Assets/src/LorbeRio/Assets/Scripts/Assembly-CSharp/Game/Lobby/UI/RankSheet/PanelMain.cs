using System;
using Common.Plugins;
using UnityEngine;

// Launch是协调手机游戏运行项目，启动游戏
// PanelMain是界面呈现对象，具体应该实现视图控制逻辑。
// EntryResLoader是资源加载的逻辑

public class PanelMain : MonoBehaviour {
    public Camera cameraMain;
    public GameObject panelH;
    public launch launchCom;
    private static BtnClickCallBack s_ClickCallback;

    // Use this for initialization
    private void Start() {
    }

    //点击开始按钮，查看“开始”界面。
    public void ViewPanelH() {
    }

    public void ViewLoad() {
    }
    private static void OnClickCallback(System.Object obj) {
    }
}
