using Common.Plugins;
using System;
using UnityEngine;

// Launch是协调手机游戏运行项目，启动游戏
// PanelMain是界面呈现对象，具体应该实现视图控制逻辑。
// EntryResLoader是资源加载的逻辑

public class launch : MonoBehaviour {

    private sealed class FixFontClosure {
        internal FontFixer fontfixer;
        internal launch owner;

        public FixFontClosure() {
        }

        internal void OnFixFontDone(FontFixer.FixFontResult r) {
        }
    }

    public EntryResLoader m_TTResLoader; //资源加载组件
    public bool m_autoStart = true;

    private bool m_fixFontFone = false;
    private bool m_checkRunStarted = false;

    private void Start() {
    }

    public void CheckRun() {//检查运行状态
    }

    private void LoginCallBack(System.Object obj) {
    }

    //每帧调用
    private void Update() {
    }
}
