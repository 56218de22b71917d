/*
 * Empty effect tree node type, hidden from the component menu by an empty AddComponentMenu path.
 */
using UnityEngine;

namespace IxteTra
{
    [AddComponentMenu("")]
    public class SpeNodeEffect : SpeTreeNode
    {
    }
}
