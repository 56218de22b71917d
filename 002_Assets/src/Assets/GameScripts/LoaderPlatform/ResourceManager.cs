/*
 * Local loader that answers resource and bundle requests on the next Update. Requests for the same
 * name are merged, and each pending name is answered once. A name without a colon gets an empty
 * GameObject, a name with a colon gets text read from Data/ or null, and a font/ path gets a Font.
 * Loaded text is kept as a WWW for GetWWW. It also builds UI actors that carry only idle actions.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourceManager : MonoBehaviour
{
    /// <summary>
    /// Created on first access through Instance.
    /// </summary>
    private static ResourceManager sInstance;

    // 已提交、尚未加载完成的资源请求（路径 -> 回调, 同一路径的每个请求都回调）
    private Dictionary<string, ResCallback> mResRequests = new Dictionary<string, ResCallback>();
    /// <summary>
    /// Per name, every bundle callback with its own param, in request order.
    /// </summary>
    private Dictionary<string, List<KeyValuePair<AssetBundleCallback, object>>> mBundleRequests = new Dictionary<string, List<KeyValuePair<AssetBundleCallback, object>>>();
    /// <summary>
    /// Loaded text per stripped path, read back by GetWWW.
    /// </summary>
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
        // Keeps the singleton alive across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    // 每帧应答上一帧的请求: 包是空白占位, 总能载入; 带 web:/local: 的资源读 Data/ 下同路径的文件, 没有则为 null,
    // font/ 下的文件是字体包, 给出其中的字体; 不带的是包里的美术, 给空白占位
    private void Update()
    {
        // Keys are copied first because entries are removed inside the loop. A request made by a
        // callback for a new name, or for one already handled in this pass, waits for the next
        // frame.
        foreach (string res in new List<string>(mResRequests.Keys))
        {
            ResCallback callback = mResRequests[res];
            mResRequests.Remove(res);
            // The path is the part after the first colon, or the whole name if there is none:
            // web:ui/a.txt gives ui/a.txt.
            string path = res.Substring(res.IndexOf(':') + 1);
            // Without a colon the result is an empty GameObject named after the last path segment,
            // so Char/hat01 gives hat01.
            object obj = res.IndexOf(':') < 0 ? new GameObject(res.Substring(res.LastIndexOf('/') + 1)) : (object)LoadText(res);
            if (obj is TextAsset && path.StartsWith("font/"))
                obj = new Font { name = res.Substring(res.LastIndexOf('/') + 1) };
            // Merged callbacks each get the same object, and the last argument is always null
            // here.
            callback(res, path, obj, null);
        }
        foreach (string res in new List<string>(mBundleRequests.Keys))
        {
            List<KeyValuePair<AssetBundleCallback, object>> requests = mBundleRequests[res];
            mBundleRequests.Remove(res);
            // Bundle text is loaded only to register its WWW; every callback reports success
            // whether or not the file exists.
            LoadText(res);
            foreach (KeyValuePair<AssetBundleCallback, object> request in requests)
                request.Key(res, res.Substring(res.IndexOf(':') + 1), true, request.Value);
        }
    }

    // "web:"/"local:" 之后的路径在 Data/ 下的文件: 记下它的 WWW, 给出文本资源
    private TextAsset LoadText(string res)
    {
        string path = res.Substring(res.IndexOf(':') + 1);
        // local:cfg/a.txt reads Data/cfg/a.txt and stores its WWW under cfg/a.txt; a missing file
        // gives null and stores nothing.
        string file = System.IO.Path.Combine("Data", path);
        if (!System.IO.File.Exists(file))
            return null;
        WWW www = new WWW();
        www.text = System.IO.File.ReadAllText(file);
        mWWWs[path] = www;
        TextAsset asset = new TextAsset(www.text);
        asset.name = path;
        return asset;
    }

    public void CreateResource(string res, ResCallback callback)
    {
        // A second request for the same name adds its callback to the pending delegate, so both
        // callbacks run once with the same object.
        mResRequests[res] = mResRequests.ContainsKey(res) ? mResRequests[res] + callback : callback;
    }

    public void CreateResource(string res, AssetBundleCallback callback, object param)
    {
        if (!mBundleRequests.ContainsKey(res))
            mBundleRequests[res] = new List<KeyValuePair<AssetBundleCallback, object>>();
        mBundleRequests[res].Add(new KeyValuePair<AssetBundleCallback, object>(callback, param));
    }

    // 按职业创建角色, 之后由调用者换装并加载
    // 界面角色的待机动作取自启动时读入的待机配置
    public TianTianActor LoadActorFromChachType(UnitType type, int pos, EntityType entity, ActorCacheType cache)
    {
        TianTianActor actor = new GameObject(type.ToString()).AddComponent<TianTianActor>();
        actor.mData.UIlayerPos = pos;
        // Without an idle configuration the actor gets an empty action array.
        List<string> idle = CommonInfo.Instance.IdleActions ?? new List<string>();
        actor.mData.Actions = idle.ConvertAll(name => new CharacterAction { Name = name, Type = ClothAct.ACT_COMMON }).ToArray();
        return actor;
    }

    public WWW GetWWW(string path)
    {
        WWW www;
        // Null when no text has been loaded for that path.
        mWWWs.TryGetValue(path, out www);
        return www;
    }
}
