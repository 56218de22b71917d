/*
 * Static helpers over a game object's hierarchy: lookup by relative path or by name, renderer
 * toggling, a check of the default animation clip, and bulk removal of components. The helpers
 * that search by name or type collect every descendant, inactive ones included, and the root
 * itself, because GetComponentsInChildren is called with true.
 */
using UnityEngine;
using System.Collections.Generic;

// 场景物体的常用查找与显示工具
public class CommonTools
{
    // 按路径("a/b/c")查找子物体
    public static GameObject Find(GameObject root, string path)
    {
        // Transform.Find follows one segment per slash below root and returns null if any segment
        // is missing, which becomes a null object here.
        Transform t = root.transform.Find(path);
        return t != null ? t.gameObject : null;
    }

    // 在所有子孙中按名字查找
    public static GameObject GetUnityObjectInChildren(GameObject root, string name)
    {
        Transform[] all = root.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < all.Length; ++i)
        {
            // When names repeat, the first match in hierarchy order wins, and the root itself can
            // match.
            if (all[i].gameObject.name == name)
                return all[i].gameObject;
        }
        return null;
    }

    public static void SetVisibleRecursive(GameObject root, bool visible)
    {
        // Only the renderers are switched; the objects stay active, so their scripts and colliders
        // keep running.
        Renderer[] renderers = root.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; ++i)
        {
            renderers[i].enabled = visible;
        }
    }

    // 名字在names中的子孙设置显示
    public static void SetVisibleByNames(GameObject root, bool visible, params string[] names)
    {
        List<string> nameList = new List<string>(names);
        Transform[] all = root.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < all.Length; ++i)
        {
            // An object under another matched object is set a second time, with the same value.
            if (nameList.Contains(all[i].gameObject.name))
                SetVisibleRecursive(all[i].gameObject, visible);
        }
    }

    // 当前动作片段的名字是否为name
    public static bool IsActionClipNameEqua(GameObject root, string name)
    {
        Animation animation = root.GetComponent<Animation>();
        // Checks the default clip, not what is playing now; a missing Animation or clip gives
        // false.
        return animation != null && animation.clip != null && animation.clip.name == name;
    }

    public static void ReleaseComponentsRecursive<T>(GameObject root) where T : Component
    {
        T[] components = root.GetComponentsInChildren<T>(true);
        for (int i = 0; i < components.Length; ++i)
        {
            // Unity defers Destroy to the end of the frame, so the components still exist right
            // after this returns.
            Object.Destroy(components[i]);
        }
    }
}
