using UnityEngine;

namespace IxteTra
{
    public class Avatar_Editor : Avatar
    {
        protected override void _UpdateBPTSkeleton(BodyPartImpl bpt, Transform root_trans)
        {
        }

        protected override void _UpdateAdormentSkeleton(AdormentImpl adorment, Transform root_trans)
        {
        }

        protected override void _ReplaceSockingMaterial(BodyPartImpl bpt, Material mat)
        {
        }
    }
}
