/*
 * Builds its table in the constructor, so the file is read once, on first Instance access.
 */
using System.Collections.Generic;

// 文字翻译: 语言表 Data/Text.txt 每行 "键=文字"; 表里没有的键原样返回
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

    private Dictionary<string, string> mTexts = new Dictionary<string, string>();

    public ECTranslateManager()
    {
        foreach (string line in System.IO.File.ReadAllLines("Data/Text.txt"))
        {
            // Splits at the first '=', so "a=b=c" maps a to "b=c". Lines with no '=' or a leading
            // '=' are skipped, and a repeated key keeps its last text.
            int eq = line.IndexOf('=');
            if (eq > 0)
                mTexts[line.Substring(0, eq)] = line.Substring(eq + 1);
        }
    }

    public string Translate(string key)
    {
        string text;
        return mTexts.TryGetValue(key, out text) ? text : key;
    }
}
