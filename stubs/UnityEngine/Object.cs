// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public partial class Object
    {
        // A destroyed component leaves its GameObject; a destroyed GameObject leaves the hierarchy.
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.transform.parent = null;
                return;
            }
            Component c = obj as Component;
            if (c != null && c.gameObject != null)
                c.gameObject.RemoveComponent(c);
        }

        // A copy of the original; a GameObject's copy is a new object of the same name ("(Clone)") placed at
        // the position, carrying the same component types, their fields made anew as a prefab's would be; as in
        // Unity, each copied component wakes as it is added and the copy's OnEnable runs at once (Start, Update… are
        // left to whoever plays the host).
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject go = original as GameObject;
            if (go == null)
                return (Object)original.MemberwiseClone();

            GameObject copy = new GameObject(go.name + "(Clone)");
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            foreach (Component c in go.Components)
            {
                if (!(c is Transform))
                    copy.AddComponent(c.GetType());
            }
            // The children come along under their own names; those the copy's components already made stay single.
            for (int i = 0; i < go.transform.childCount; i++)
            {
                Transform child = go.transform.GetChild(i);
                if (copy.transform.FindChild(child.gameObject.name) != null)
                    continue;
                GameObject childCopy = (GameObject)Instantiate(child.gameObject, child.localPosition, child.localRotation);
                childCopy.name = child.gameObject.name;
                childCopy.transform.parent = copy.transform;
            }
            copy.SendMessage("OnEnable");
            return copy;
        }

        public static Object Instantiate(Object original)
        {
            return Instantiate(original, Vector3.zero, Quaternion.identity);
        }

        // Unity keeps the object when a new scene loads; the stand-in has no scenes to unload.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        // "if (obj)": the object exists.
        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null);
        }
    }
}
