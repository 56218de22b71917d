using System.Collections.Generic;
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

    private void Update()
    {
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
