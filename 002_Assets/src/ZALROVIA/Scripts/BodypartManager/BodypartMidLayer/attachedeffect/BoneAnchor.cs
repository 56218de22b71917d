/*
 * Adds a BoneAnchor to an effect node only when the node already has SpeNodeBone, and records fig
 * as its bone root; each repeat call adds one more anchor.
 */
using UnityEngine;

namespace IxteTra
{
    // 绝对骨骼控制器: 让特效节点跟随角色骨骼
    public class BoneAnchor : MonoBehaviour
    {
        public GameObject mBoneRoot;

        // 特效中指定了骨骼的节点, 挂上跟随该骨骼的控制器
        public static void BindEpNodeBoneEffect(Transform node, GameObject fig)
        {
            SpeNodeBone bone_node = node.gameObject.GetComponent<SpeNodeBone>();
            if (bone_node == null)
                return;

            BoneAnchor anchor = node.gameObject.AddComponent<BoneAnchor>();
            anchor.mBoneRoot = fig;
        }
    }
}
