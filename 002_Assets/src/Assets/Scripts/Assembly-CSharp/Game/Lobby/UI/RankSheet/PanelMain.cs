/*
 * Start screen controller. On start it shows panelH; ViewLoad hides that panel and, through a
 * static callback, calls CheckRun on the launch component, which begins resource loading and
 * login.
 */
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
        s_ClickCallback = OnClickCallback;
        ViewPanelH();
    }

    //点击开始按钮，查看“开始”界面。
    public void ViewPanelH() {
        panelH.SetActive(true);
    }

    // 收起开始界面, 显示加载并开始运行
    public void ViewLoad() {
        panelH.SetActive(false);
        // CheckRun ignores later calls, so pressing load again does nothing further.
        s_ClickCallback(launchCom);
    }
    private static void OnClickCallback(System.Object obj) {
        ((launch)obj).CheckRun();
    }
}
