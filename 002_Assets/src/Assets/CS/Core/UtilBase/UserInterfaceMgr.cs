/*
 * Declares only a nested enum of switch parameters and holds no switching logic.
 */
using UnityEngine;

// 界面切换管理
public class UserInterfaceMgr
{
    // 切换界面时的参数
    public enum SwitchParam
    {
        DefaultNoBack,
    }
}
