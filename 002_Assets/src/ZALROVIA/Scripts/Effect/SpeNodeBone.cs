/*
 * Effect tree node data: a bone name and flags for ignoring the bone's X, Y and Z.
 */
using UnityEngine;

namespace IxteTra
{
    [AddComponentMenu("")]
    public class SpeNodeBone : SpeTreeNode
    {
        public string BoneName;
        public bool IgnoreBoneX;
        public bool IgnoreBoneY;
        public bool IgnoreBoneZ;
    }
}
