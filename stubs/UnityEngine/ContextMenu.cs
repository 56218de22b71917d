// Stand-in for the Unity engine: only the members the game's files call.
using System;

namespace UnityEngine
{
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }
}
