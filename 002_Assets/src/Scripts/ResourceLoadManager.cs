/*
 * Caches objects by path in one static dictionary shared by every caller.
 */
using UnityEngine;
using System.Collections.Generic;

// 已加载资源的管理
public class ResourceLoadManager
{
    // 打开时输出资源丢失等调试信息
    public static bool Debug = false;

    private static Dictionary<string, Object> sLoadedResources = new Dictionary<string, Object>();

    // 按路径取已加载的资源; 美术资源为空白占位
    public static Object GetLoadedResource(string path)
    {
        Object res;
        if (!sLoadedResources.TryGetValue(path, out res))
        {
            // A new path gets an empty object named after its last segment and is stored for
            // reuse; e.g. "UI/Panel/Shop" gives "Shop", and a path with no slash keeps its full
            // name because LastIndexOf returns -1.
            res = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            sLoadedResources[path] = res;
        }
        return res;
    }
}
