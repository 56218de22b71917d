/*
 * Registers each UI component on Awake in a static map under its GameObject name, so GetUI can
 * find it by that name.
 */
using System.Collections.Generic;
using UnityEngine;

// 一个按名字找得到的界面
public class UserInterface : MonoBehaviour
{
    public const string STR_UIPHOTOGRAGHGUIDE = "UIPhotographGuide";

    private static Dictionary<string, UserInterface> s_UIs = new Dictionary<string, UserInterface>();

    void Awake()
    {
        // A later object with the same name replaces the earlier entry.
        s_UIs[name] = this;
    }

    public static UserInterface GetUI(string uiName)
    {
        UserInterface ui;
        s_UIs.TryGetValue(uiName, out ui);
        return ui;
    }

    public void Show(UserInterfaceMgr.SwitchParam param, bool bAni)
    {
        gameObject.SetActive(true);
    }
}
