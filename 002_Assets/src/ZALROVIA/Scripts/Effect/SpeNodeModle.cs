/*
 * Empty component hidden from the component menu; unlike the other nodes it does not derive from
 * SpeTreeNode.
 */
using UnityEngine;

namespace IxteTra
{
    [AddComponentMenu("")]
    public class SpeNodeModle : MonoBehaviour
    {
    }
}
