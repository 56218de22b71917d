/*
 * Creates the shared toast on a new InfoToast object on first read, and again if that object is
 * destroyed, since Unity compares destroyed objects equal to null.
 */
using UnityEngine;

// 界面的公共部件
public static class GameUI
{
    private static InfoToast sTipManager;

    // 提示条
    public static InfoToast tipManagger
    {
        get
        {
            if (sTipManager == null)
                sTipManager = new GameObject("InfoToast").AddComponent<InfoToast>();
            return sTipManager;
        }
    }
}
