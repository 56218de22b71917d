using UnityEngine;

namespace IxteTra
{
    /// <summary>
    /// Body part resource passed through the mid layer. Each subclass decides what Release frees.
    /// </summary>
    public abstract class BodyPartRes : IMidLayerObj
    {
        public abstract void Release();
    }
}
