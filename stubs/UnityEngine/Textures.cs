// Stand-in for the Unity engine: textures, colours, game objects, renderer, time — only what the game's files call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    // Pixels run row by row from the bottom row up, as in Unity.
    public class Texture2D : Texture
    {
        private Color32[] m_Pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            m_Pixels = new Color32[width * height];
        }

        public void SetPixels32(Color32[] colors)
        {
            if (colors.Length < m_Pixels.Length)
                throw new ArgumentException("SetPixels32: array is smaller than the texture");
            Array.Copy(colors, m_Pixels, m_Pixels.Length);
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])m_Pixels.Clone();
        }

        // Unity uploads the pixels to the GPU here; a plain texture has nothing to upload.
        public void Apply()
        {
        }

        // Unity copies the pixels of the active render target; nothing is drawn here, so they stay as they are.
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        // Unity compresses the pixels to JPG; the plain texture gives them as RGBA bytes.
        public byte[] EncodeToJPG()
        {
            byte[] bytes = new byte[m_Pixels.Length * 4];
            for (int i = 0; i < m_Pixels.Length; i++)
            {
                bytes[i * 4] = m_Pixels[i].r;
                bytes[i * 4 + 1] = m_Pixels[i].g;
                bytes[i * 4 + 2] = m_Pixels[i].b;
                bytes[i * 4 + 3] = m_Pixels[i].a;
            }
            return bytes;
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;

        // Unity hands the value to the shader; there is no shader here.
        public void SetVector(string propertyName, Vector4 vector)
        {
        }
    }

    public partial class Renderer : Component
    {
        public Material material = new Material();
    }

    public partial class Component
    {
        public GameObject gameObject { get; internal set; }

        public Renderer renderer
        {
            get { return gameObject == null ? null : gameObject.GetComponent<Renderer>(); }
        }
    }

    // Holds components; the host drives them by message name, as Unity calls Start and Update.
    public sealed partial class GameObject : Object
    {
        private readonly List<Component> m_Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        // As a deserialised prefab would, each public Component or GameObject field of the new component gets a
        // blank object of that type, a child of this one named after the field.
        [ThreadStatic]
        private static List<Type> sFilling;

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            m_Components.Add(component);
            if (type == typeof(Transform))
                return component;
            if (sFilling == null)
                sFilling = new List<Type>();
            sFilling.Add(type);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type ft = field.FieldType;
                if (field.GetValue(component) != null || field.IsInitOnly || ft.IsAbstract || ft.ContainsGenericParameters)
                    continue;
                // Unity deserialises a list or array field as an empty one, never null.
                if (ft.IsArray || (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)))
                {
                    field.SetValue(component, ft.IsArray ? Array.CreateInstance(ft.GetElementType(), 0) : Activator.CreateInstance(ft));
                    continue;
                }
                if (ft != typeof(GameObject) && (!typeof(Component).IsAssignableFrom(ft) || ft.GetConstructor(Type.EmptyTypes) == null || sFilling.Contains(ft)))
                    continue;
                GameObject child = new GameObject(field.Name);
                child.transform.parent = transform;
                field.SetValue(component, ft == typeof(GameObject) ? (object)child : ft.IsAssignableFrom(typeof(Transform)) ? child.transform : child.AddComponent(ft));
            }
            sFilling.RemoveAt(sFilling.Count - 1);
            // As in Unity, the component of an object active in the hierarchy wakes at once, its fields filled.
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (!t.gameObject.m_Active)
                    return component;
            }
            Send(component, "Awake", null);
            return component;
        }

        internal IEnumerable<Component> Components
        {
            get { return m_Components; }
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in m_Components)
            {
                T t = c as T;
                if (t != null)
                    return t;
            }
            return null;
        }

        // As Unity's: each component's method of that name taking no parameter, or one that the value fits; a private
        // method of a base class counts too (an NGUI click reaches MonoBehaviourClicker.OnClick).
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in m_Components.ToArray())
                Send(c, methodName, value);
        }

        private static void Send(Component c, string methodName, object value)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
            MethodInfo m = null;
            for (Type t = c.GetType(); t != null && m == null; t = t.BaseType)
            {
                m = Array.Find(t.GetMethods(flags), x => x.Name == methodName
                    && (x.GetParameters().Length == 0 || (x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType.IsInstanceOfType(value))));
            }
            if (m != null)
                m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }
    }

    public static partial class Time
    {
        // Seconds since the last frame; set by whoever plays the host before each Update.
        public static float deltaTime;
    }
}
