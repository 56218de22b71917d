using UnityEngine;

namespace IxteTra
{
    /// <summary>
    /// Prefab resource of the mid layer. Each subclass decides what Release frees.
    /// </summary>
    public abstract class PrefabRes : IMidLayerObj
    {
        public abstract void Release();
    }
}
