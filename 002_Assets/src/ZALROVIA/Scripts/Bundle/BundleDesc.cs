/*
 * ScriptableObject asset that stores a bundle description as one XML string.
 */
using UnityEngine;

namespace IxteTra
{
    public class BundleDesc : ScriptableObject
    {
        public string DescXml;
    }
}
