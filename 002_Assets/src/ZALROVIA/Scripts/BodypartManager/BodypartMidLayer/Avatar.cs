using UnityEngine;

namespace IxteTra
{
    public class Avatar : AvatarImpl
    {
        protected const float SHOE_HEEL_OFFSET = 0.07f;
        protected const string SOCKING_MAT_NAME = "stocking_";
        protected const string ROOT_BONE_NAME = "Bip01";

        protected enum AVATARLOGIC_TYPE
        {
            BODY_OUTSIDE = 0,
            HAND_OUTSIDE = 1,
            BUTT_OUTSIDE = 2,
            SHOE_OUTSIDE = 3,
            AVATARLOGIC_END = 4,
        }

        protected enum BODYPART_TYPE
        {
            BODYPART_SKIN = 0,
            BODYPART_EYES = 1,
            BODYPART_FACE = 2,
            BODYPART_HAIR = 3,
            BODYPART_BODY = 4,
            BODYPART_HAND = 5,
            BODYPART_BUTT = 6,
            BODYPART_SOCK = 7,
            BODYPART_SHOE = 8,
            BODYPART_ARMS = 9,
            BODYPART_LEGS = 10,
            BODYPART_OVER = 11,
        }

        public override void Initialize(GameObject fig_inst)
        {
        }

        public override void AttachEffect(EffectRes eff_res)
        {
        }

        public override void RemoveEffect(string effect_name)
        {
        }

        public override void SetAdorment(AdornmentType adp, EffectRes eff_res)
        {
        }

        public override void SetAdormentAnim(AdornmentType adp, string anim_name, float fade_len)
        {
        }

        public override void SetBodyPart(BodyPartRes bpt_res)
        {
        }

        protected void _SetBodyPart(BodyPartImpl bpt, bool update_logic)
        {
        }

        protected void _UpdateBodyPartsEntry(BodyPartImpl bpt, bool update_logic)
        {
        }

        protected void _UpdateAvatarLogicUp()
        {
        }

        protected void _UpdateAvatarLogicDn()
        {
        }

        protected virtual void _UpdateAdormentSkeleton(AdormentImpl adorment, Transform root_trans)
        {
        }

        protected virtual void _UpdateBPTSkeleton(BodyPartImpl bpt, Transform root_trans)
        {
        }

        protected virtual void _ReplaceSockingMaterial(BodyPartImpl bpt, Material mat)
        {
        }

        protected void _ReplaceRendererSockingMaterial(SkinnedMeshRenderer sr, Material mat)
        {
        }
    }
}
