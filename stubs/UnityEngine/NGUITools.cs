// Stand-in for NGUI (the Unity UI library): only the members the game's files call.
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    public static List<Transform> GetChildren(Transform trans)
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < trans.childCount; ++i)
            list.Add(trans.GetChild(i));
        return list;
    }

    // A copy of the prefab made a child of parent, on the parent's layer.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
            go.layer = parent.layer;
        }
        return go;
    }

    // A new child of go carrying the widget T, on go's layer.
    public static T AddWidget<T>(GameObject go) where T : UIWidget, new()
    {
        GameObject child = new GameObject(typeof(T).Name);
        child.transform.parent = go.transform;
        child.layer = go.layer;
        return child.AddComponent<T>();
    }

    // The component T on go or its nearest parent.
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.gameObject.GetComponent<T>();
            if (comp != null)
                return comp;
        }
        return null;
    }

    // NGUI plays the clip here; there is no sound here.
    public static void PlaySound(AudioClip clip)
    {
    }
}
