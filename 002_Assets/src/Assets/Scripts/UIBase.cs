/*
 * Declares a button component with a click callback and a Transform extension that reaches a child
 * component by path.
 */
using UnityEngine;

public static class UIBase
{
    public delegate void ClickCallback();

    public class Button : MonoBehaviour
    {
        public ClickCallback callback;
    }

    // 按路径（以 '/' 分隔的子节点名）找到子节点上的组件
    public static T GetComponent<T>(this Transform root, string path) where T : Component
    {
        Transform t = root;
        foreach (string name in path.Split('/'))
        {
            if (t == null)
                return null;
            // For "Panel/Title": Panel under root, then Title under it.
            t = t.FindChild(name);
        }
        return t == null ? null : t.GetComponent<T>();
    }
}
