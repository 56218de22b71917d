/*
 * Passes values between screens through one static map. SetData and GetData join panel and key
 * with a dot, so SetData("Shop", "item", x) and Set("Shop.item", x) write the same entry.
 */
using System.Collections.Generic;

// 界面之间传递的数据: 按面板和键保存
public static class DataCenter
{
    private static readonly Dictionary<string, object> sData = new Dictionary<string, object>();

    public static void Set(string key, object value)
    {
        sData[key] = value;
    }

    public static void SetData(string panel, string key, object value)
    {
        sData[panel + "." + key] = value;
    }

    public static object GetData(string panel, string key)
    {
        object value;
        sData.TryGetValue(panel + "." + key, out value);
        // Null when nothing was stored under the joined key.
        return value;
    }
}
