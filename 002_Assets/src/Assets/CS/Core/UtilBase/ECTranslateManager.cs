// 文字翻译: 没有语言表时原样返回键
public class ECTranslateManager
{
    private static ECTranslateManager sInstance;
    public static ECTranslateManager Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new ECTranslateManager();
            return sInstance;
        }
    }

    public string Translate(string key)
    {
        return key;
    }
}
