// Stand-in for the Unity engine: prefabs are engine scenes and are not written here. Resources.Load gives a blank
// placeholder prefab named after the path's last part, carrying the game's MonoBehaviour of that name where one exists.
using System;

namespace UnityEngine
{
    public static class Resources
    {
        // Unity frees the asset's memory here; a plain asset has none to free.
        public static void UnloadAsset(Object assetToUnload)
        {
        }

        public static Object Load(string path)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            GameObject prefab = new GameObject(name);
            // An asset is not awake: the placeholder stays inactive, its copies (Instantiate) are made active.
            prefab.SetActive(false);
            Type script = typeof(Resources).Assembly.GetType(name);
            if (script != null && typeof(MonoBehaviour).IsAssignableFrom(script) && !script.IsAbstract)
                prefab.AddComponent(script);
            return prefab;
        }
    }
}
