/*
 * Startup flow. Start has FontFixer download the font, and the closure records success in
 * m_fixFontFone or shows the failure hint. Once the font is ready and auto-start is on, Update
 * calls CheckRun, and from then on it ticks CallCenter every frame. CheckRun, which runs once,
 * starts preloading through EntryResLoader and connects to the first Android QQ game address.
 * After connecting it logs in with a key built from the settings and then logs in the role. A
 * missing role is created with a random name, and both role paths switch to the Lobby state.
 */
using Common.Plugins;
using System;
using UnityEngine;

// Launch是协调手机游戏运行项目，启动游戏
// PanelMain是界面呈现对象，具体应该实现视图控制逻辑。
// EntryResLoader是资源加载的逻辑

public class launch : MonoBehaviour {

    /// <summary>
    /// Holds the font helper and this launcher for the font result callback.
    /// </summary>
    private sealed class FixFontClosure {
        internal FontFixer fontfixer;
        internal launch owner;

        public FixFontClosure() {
        }

        internal void OnFixFontDone(FontFixer.FixFontResult r) {
            // Any result other than FixDone leaves m_fixFontFone false, so auto-start never fires
            // and the hint shows instead.
            if (r == FontFixer.FixFontResult.FixDone)
                owner.m_fixFontFone = true;
            else
                fontfixer.ShowLoadingHint(r);
        }
    }

    public EntryResLoader m_TTResLoader; //资源加载组件
    public bool m_autoStart = true;

    private bool m_fixFontFone = false;
    private bool m_checkRunStarted = false;

    private void Start() {
        FixFontClosure closure = new FixFontClosure();
        closure.fontfixer = GetComponent<FontFixer>();
        closure.owner = this;
        closure.fontfixer.StartFixFont(closure.OnFixFontDone);
    }

    public void CheckRun() {//检查运行状态
        // Guard so that a panel click and auto-start cannot run the login twice.
        if (m_checkRunStarted)
            return;
        m_checkRunStarted = true;
        m_TTResLoader.LoadPreRes();
        LoginCallBack(null);
    }

    // 与控制台客户端一样登录: 账号和服务器地址来自 Data/AuthConfig.txt, 登录后进入大厅
    private void LoginCallBack(System.Object obj) {
        LogicMain logic = LogicMain.getInstance("Data/");
        MSDK.MSDKAuthInfo auth = new MSDK.MSDKAuthInfo();
        auth.nType = 3;
        auth.nOpenIdType = 1;
        // The unique_key setting must hold an integer, or Convert.ToInt64 throws before any
        // connection is made.
        auth.lUniqueKey = Convert.ToInt64(logic.Settings["unique_key"]);
        auth.strNickName = logic.Settings["nickname"];
        auth.strPicUrl = logic.Settings["strPicUrl"];
        // Declared as null first so the anonymous method can refer to itself when it unsubscribes.
        CallbackNv onConnected = null;
        onConnected = delegate() {
            // Unsubscribes first, so a later connection event does not send a second login.
            logic.OnServerConnectedEvent -= onConnected;
            LoginReqInfo info = new LoginReqInfo();
            info.LOGIN_KEY = LogicMain.MSDK_AUTH_HEADER + auth.ToString();
            logic.LoginReq(info, delegate(CallCenter.ResultType res, ReplyMessage msg) {
                CEventMobileLoginResult result = msg as CEventMobileLoginResult;
                // The reply counts as a failure when it is not a CEventMobileLoginResult, the call
                // failed, or the return code is not LOGIN_OK; failures are only logged.
                if (result == null || res != CallCenter.ResultType.SUCCEED || result.m_n_ret != (int)MOBILE_LOGIN_ERROR.MOBILE_LOGIN_OK) {
                    LogWrapper.LogError("login failed: " + res);
                    return;
                }
                logic.RoleLoginReq(0, OnRoleLogin);
            });
        };
        logic.OnServerConnectedEvent += onConnected;
        // Takes the first configured address; an empty list throws here.
        AddressInfo addr = new AddressConfig().GetGameAddrList(PLATFORM_QQWX.PLATFORM_QQ, PLATFORM_ANIOS.PLATFORM_ANDROID)[0];
        logic.ConnectToServer(addr.address, addr.port);
    }

    // 没有角色时取随机名字创建
    private void OnRoleLogin(CallCenter.ResultType res, ReplyMessage msg) {
        ReplyMobileRoleLoginResult result = msg as ReplyMobileRoleLoginResult;
        if (result == null || res != CallCenter.ResultType.SUCCEED) {
            LogWrapper.LogError("role login failed: " + res);
            return;
        }
        LogicMain logic = LogicMain.getInstance("Data/");
        // A null-object result means the account has no role yet; a return code other than
        // null-object or success leaves the screen where it is.
        if (result.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NULL_OBJECT) {
            logic.RequestRandomCharName(delegate(bool needShow, MobileCharInfo char_info) {
                logic.SendCreateRoleMsg(0, char_info.profile_sex, char_info.nick);
                CallCenter.Instance.Wait(delegate() {
                    SwitchStateHelper.SwitchStateWithoutAni(MainStateManager.State.Lobby, null);
                });
            });
        } else if (result.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS) {
            SwitchStateHelper.SwitchStateWithoutAni(MainStateManager.State.Lobby, null);
        }
    }

    //每帧调用
    private void Update() {
        // Auto-start waits for the font; CheckRun's own guard keeps this from running twice.
        if (m_autoStart && m_fixFontFone && !m_checkRunStarted)
            CheckRun();
        // CallCenter starts being ticked only after CheckRun has begun.
        if (m_checkRunStarted)
            CallCenter.Instance.Update();
    }
}
