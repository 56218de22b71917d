// 文字表: 与翻译同一张语言表, 键是编号
public class StringManager
{
    private static StringManager sInstance;
    public static StringManager Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new StringManager();
            return sInstance;
        }
    }

    public string SpawnString(int id)
    {
        // Looks the id up as decimal text, so 1024 reads key "1024" and, if that key is absent,
        // returns "1024" itself.
        return ECTranslateManager.Instance.Translate(id.ToString());
    }
}

// 区域提示控件: 与其它提示一样用提示条显示
public static class RegionAuthDatas
{
    public class TipsWidget
    {
        public void OpenAndSetText(string text)
        {
            // Forwards straight to the shared tip manager; the widget keeps no state.
            GameUI.tipManagger.OnPromptEvent(text);
        }
    }

    public static TipsWidget TipsShowWidget = new TipsWidget();
}

public class VipInfo
{
    public int effective_vip_exp;
}

// 情侣名片的试听片段
public class ListenSectionData
{
}
