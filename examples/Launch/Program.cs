// Plays Unity's part for the first scene's launch, and no more: makes the launch object with its
// EntryResLoader, FontFixer and PanelMain, calls Awake and Start, then Update on every object each frame,
// and prints what the launch reached. Reads Data/ in the working directory (account and server in AuthConfig.txt).
// Usage: dotnet run --project examples/Launch -- [SECONDS]
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 10f;

        GameObject go = LaunchObject.Make("ui_font");
        FontFixer fixer = go.GetComponent<FontFixer>();

        string reached = "";
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        while (DateTime.UtcNow < end)
        {
            go.SendMessage("Update");
            ResourceManager.Instance.gameObject.SendMessage("Update");
            string now = "fonts fixed: " + (fixer.FixedUIFonts[0].dynamicFont != null)
                + ", resources loaded: " + (CommonInfo.Instance.IdleActions != null)
                + ", logged in: " + (DataManager.Instance.CharInfo == null ? "no" : DataManager.Instance.CharInfo.nick)
                + ", state: " + MainStateManager.Instance.CurState.state;
            if (now != reached)
                Console.WriteLine(now);
            reached = now;
            Transform hint = go.transform.Find("LoadingFontHint");
            if (hint.gameObject.activeSelf)
            {
                Console.WriteLine(hint.GetComponent<UILabel>().text);
                return 1;
            }
            if (MainStateManager.Instance.CurState.state == MainStateManager.State.Lobby && CommonInfo.Instance.IdleActions != null)
                return 0;
            System.Threading.Thread.Sleep(20);
        }
        return 1;
    }
}
