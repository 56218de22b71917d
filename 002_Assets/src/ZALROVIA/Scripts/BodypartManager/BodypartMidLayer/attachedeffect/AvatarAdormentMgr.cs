/*
 * Adornment variant of the attached effect that also records its AdornmentType, whether it shares
 * the figure's skeleton, and its skin bone info. Its Attach replaces the base one: it plays a wear
 * clip on the figure for the glasses, hairpin and ear types and adds a BoneAnchor, without
 * reparenting the object. Visibility applies only to non-sharing adornments, and animation
 * requests reach the adornment's own Animation only when it shares the skeleton.
 */
using UnityEngine;

namespace IxteTra
{
    public partial class AdormentImpl:AttachedSpeObj, IAdorment
    {
        /// <summary>
        /// This constructor leaves the type at its default, sharing false and bone info null, so
        /// Avatar._UpdateAdormentSkeleton leaves such an adornment unbound.
        /// </summary>
        public AdormentImpl(string name, GameObject obj)
            : base(name, obj)
        {
        }

        public AdormentImpl(string name, GameObject obj, AdornmentType type, bool share_skeleton, SkinnedMeshInfo[] bone_info)
            : base(name, obj)
        {
            mType = type;
            mShareSkeleton = share_skeleton;
            mBoneInfo = bone_info;
        }

        public GameObject EffectObj
        {
            get { return mEffectObj; }
        }

        public bool ShareSkeleton
        {
            get { return mShareSkeleton; }
        }

        public SkinnedMeshInfo[] BoneInfo
        {
            get { return mBoneInfo; }
        }

        public void SetVisible(bool isVisible)
        {
            // 骨骼裁剪和非裁剪模式需要不同处理
            if (mEffectObj != null)
            {
                if (mShareSkeleton == false)
                {
                    CommonTools.SetVisibleRecursive(mEffectObj, isVisible);
                }
            }
            else
                DebugConsole.LogError("No Effect OBJECT");
        }

        // 模型指定装备部件。
        public override void Attach(GameObject fig)
        {
            // 动作饰品播放
            Animation animation = fig.GetComponent<Animation>();
            if (animation != null)
            {
                if (mType == AdornmentType.ADORN_GLASSES)
                {
                    animation.Play("glasses_wear");
                }
                else if (mType == AdornmentType.ADORN_HAIRPIN)
                {
                    animation.Play("hairpin_wear");
                }
                else if (mType == AdornmentType.ADORN_EAR)
                {
                    animation.Play("wear");
                }
            }

            // Unlike the base Attach, the object keeps its current parent and transform; only the
            // anchor is added.
            BoneAnchor anchor = mEffectObj.AddComponent<BoneAnchor>();
            if (anchor != null)
            {
                anchor.mBoneRoot = fig;
            }
        }

        protected AdornmentType mType;
        protected bool mShareSkeleton;
        protected SkinnedMeshInfo[] mBoneInfo;

        public void PlayAndormentAnim(string anim_name, float fadelen)
        {
            // Non-sharing adornments ignore the request, and the fade length is not used.
            if (mShareSkeleton)
            {
                PlayAnimation(anim_name);
            }
        }

        // 在饰品自身的动画上播放
        protected void PlayAnimation(string anim_name)
        {
            Animation animation = mEffectObj.GetComponent<Animation>();
            if (animation != null)
            {
                animation.Play(anim_name);
            }
        }

    }
}
