/*
 * Caches objects under string keys on one lazily created instance. SaveData overwrites any earlier
 * value, and GetRecData casts back with as.
 */
using System.Collections.Generic;

// 按键缓存的全局数据
public class GlobalVariables
{
    private static GlobalVariables sInstance;
    public static GlobalVariables Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new GlobalVariables();
            return sInstance;
        }
    }

    private readonly Dictionary<string, object> mData = new Dictionary<string, object>();

    public T GetRecData<T>(string key) where T : class
    {
        object data;
        mData.TryGetValue(key, out data);
        // Null both when the key is absent and when the stored object is not a T.
        return data as T;
    }

    public void SaveData(string key, object data)
    {
        mData[key] = data;
    }
}

// 缓存的商品列表
public class ShopItemRec
{
    public List<ShopItem> shopItemList;

    public ShopItemRec(List<ShopItem> list)
    {
        // Keeps the caller's list reference, so later edits to it show through.
        shopItemList = list;
    }
}
