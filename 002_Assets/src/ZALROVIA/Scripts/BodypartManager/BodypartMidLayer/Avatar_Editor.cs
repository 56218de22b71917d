/*
 * Editor subclass of Avatar; each of its three overrides only forwards to the base method and adds
 * no behaviour.
 */
using UnityEngine;

namespace IxteTra
{
    public class Avatar_Editor : Avatar
    {
        // 编辑器中的角色与游戏中一样绑定骨骼、替换材质
        protected override void _UpdateBPTSkeleton(BodyPartImpl bpt, Transform root_trans)
        {
            base._UpdateBPTSkeleton(bpt, root_trans);
        }

        protected override void _UpdateAdormentSkeleton(AdormentImpl adorment, Transform root_trans)
        {
            base._UpdateAdormentSkeleton(adorment, root_trans);
        }

        protected override void _ReplaceSockingMaterial(BodyPartImpl bpt, Material mat)
        {
            base._ReplaceSockingMaterial(bpt, mat);
        }
    }
}
