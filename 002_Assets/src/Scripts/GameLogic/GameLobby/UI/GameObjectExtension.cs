/*
 * Returns the T already on the object, and adds a new one only when GetComponent finds none.
 */
using UnityEngine;

public static class GameObjectExtension
{
    // 取物体上的组件, 没有时加上
    public static T GetMissingComponent<T>(this GameObject go) where T : Component, new()
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
            comp = go.AddComponent<T>();
        return comp;
    }
}
