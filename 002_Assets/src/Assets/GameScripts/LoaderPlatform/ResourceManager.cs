using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ResourceManager : MonoBehaviour
{
    private static ResourceManager sInstance;

    // 已提交、尚未加载完成的资源请求（路径 -> 回调）
    private Dictionary<string, ResCallback> mResRequests = new Dictionary<string, ResCallback>();
    private Dictionary<string, KeyValuePair<AssetBundleCallback, object>> mBundleRequests = new Dictionary<string, KeyValuePair<AssetBundleCallback, object>>();
    private Dictionary<string, WWW> mWWWs = new Dictionary<string, WWW>();

    public static ResourceManager Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new GameObject("ResourceManager").AddComponent<ResourceManager>();
            return sInstance;
        }
    }

    public ResourceManager()
    {
    }

    private void Start()
    {
    }

    // 应答已提交的请求: 配置取自 Data/ 下路径所指的文件, 其余(bundle、美术)为空白占位
    private void Update()
    {
        foreach (KeyValuePair<string, ResCallback> req in new List<KeyValuePair<string, ResCallback>>(mResRequests))
        {
            mResRequests.Remove(req.Key);
            Object obj = LoadRes(req.Key);
            req.Value(req.Key, obj.name, obj, null);
        }
        foreach (KeyValuePair<string, KeyValuePair<AssetBundleCallback, object>> req in new List<KeyValuePair<string, KeyValuePair<AssetBundleCallback, object>>>(mBundleRequests))
        {
            mBundleRequests.Remove(req.Key);
            req.Value.Key(req.Key, req.Key, true, req.Value.Value);
        }
    }

    private Object LoadRes(string res)
    {
        string path = res.Substring(res.IndexOf(':') + 1);
        string name = path.Substring(path.LastIndexOf('/') + 1);
        if (File.Exists("Data/" + path))
            return new TextAsset { name = name, text = File.ReadAllText("Data/" + path) };
        return new GameObject(name);
    }

    public void CreateResource(string res, ResCallback callback)
    {
        mResRequests[res] = callback;
    }

    public void CreateResource(string res, AssetBundleCallback callback, object param)
    {
        mBundleRequests[res] = new KeyValuePair<AssetBundleCallback, object>(callback, param);
    }

    // 按职业创建角色, 之后由调用者换装并加载
    public TianTianActor LoadActorFromChachType(UnitType type, int pos, EntityType entity, ActorCacheType cache)
    {
        return new GameObject(type.ToString()).AddComponent<TianTianActor>();
    }

    public WWW GetWWW(string path)
    {
        WWW www;
        mWWWs.TryGetValue(path, out www);
        return www;
    }
}
