using UnityEngine;

// The first scene's launch object as Unity loads it (FontFixer, launch with its EntryResLoader, PanelMain),
// after Awake and Start. The launch tests build it here too.
static class LaunchObject
{
    public static GameObject Make(string fontName)
    {
        GameObject go = new GameObject("launch");
        FontFixer fixer = go.AddComponent<FontFixer>();
        fixer.FontAsset = new Font();
        fixer.FontAsset.name = fontName;
        fixer.FixedUIFonts = new UIFont[] { new GameObject("font").AddComponent<UIFont>() };
        launch launchCom = go.AddComponent<launch>();
        launchCom.m_TTResLoader = go.AddComponent<EntryResLoader>();
        PanelMain panel = go.AddComponent<PanelMain>();
        panel.launchCom = launchCom;
        go.SendMessage("Start");
        return go;
    }
}
