// Stand-in for the Unity engine (UnityEngine.dll): the game runs inside Unity, which can't be had here.
// Only the types and members that the game's files call; whoever plays the host drives MonoBehaviours.
using System;

namespace UnityEngine
{
    public partial class Object
    {
        public string name;
    }

    public partial class Component : Object
    {
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public partial class MonoBehaviour : Behaviour
    {
    }

    public class WWW
    {
        public string text;
    }

    public static partial class Random
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
