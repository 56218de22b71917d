/*
 * Assembles a character from body parts, adornments and attached effects on one figure instance.
 * Each part takes the array slot of its BODYPART_TYPE; setting or detaching a part refreshes which
 * entries show, rebinds skinned meshes to the figure's bones and swaps stocking materials for the
 * current sock. Adornments live in one slot per AdornmentType, while plain effects sit in a list
 * and are removed by name. Initialize must run first to create these containers.
 */
using System.Collections.Generic;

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

        /// <summary>
        /// Creates 12 part slots for indices 0 to 11 (BODYPART_OVER + 1) and one adornment slot per
        /// AdornmentType value.
        /// </summary>
        public override void Initialize(GameObject fig_inst)
        {
            mFigInstance = fig_inst;
            mBodyParts = new BodyPartImpl[(int)BODYPART_TYPE.BODYPART_OVER + 1];
            mAdorments = new AdormentImpl[System.Enum.GetValues(typeof(AdornmentType)).Length];
            m_AttachedEffects = new List<IAttachedEffect>();
        }

        public override void AttachEffect(EffectRes eff_res)
        {
            // Instantiates a copy, so the EffectRes object itself is not attached; the copy is
            // parented at the figure's origin.
            AttachedSpeObj eff = new AttachedSpeObj(eff_res.Name, (GameObject)Object.Instantiate(eff_res.EffectObj));
            eff.Attach(mFigInstance);
            m_AttachedEffects.Add(eff);
        }

        public override void RemoveEffect(string effect_name)
        {
            // Walks backwards so RemoveAt does not skip the next item. Every effect with the given
            // name is removed, and items that are not AttachedSpeObj are kept.
            for (int i = m_AttachedEffects.Count - 1; i >= 0; --i)
            {
                AttachedSpeObj eff = m_AttachedEffects[i] as AttachedSpeObj;
                if (eff != null && eff.Name == effect_name)
                {
                    eff.Release();
                    m_AttachedEffects.RemoveAt(i);
                }
            }
        }

        public override void SetAdorment(AdornmentType adp, EffectRes eff_res)
        {
            // The old adornment is released even when eff_res is null, in which case the slot is
            // simply emptied.
            if (mAdorments[(int)adp] != null)
                mAdorments[(int)adp].Release();
            mAdorments[(int)adp] = null;
            if (eff_res == null)
                return;

            AdormentImpl adorment = new AdormentImpl(eff_res.Name, (GameObject)Object.Instantiate(eff_res.EffectObj), adp, eff_res.ShareSkeleton, eff_res.BoneInfo);
            adorment.Attach(mFigInstance);
            _UpdateAdormentSkeleton(adorment, RootBone());
            mAdorments[(int)adp] = adorment;
        }

        public override void SetAdormentAnim(AdornmentType adp, string anim_name, float fade_len)
        {
            if (mAdorments[(int)adp] != null)
                mAdorments[(int)adp].PlayAndormentAnim(anim_name, fade_len);
        }

        public override void SetBodyPart(BodyPartRes bpt_res)
        {
            _SetBodyPart(((BodyPartResImpl)bpt_res).BodyPart, true);
        }

        // 部件按类型(BODYPART_TYPE)占一个位置, 替换原来的
        protected void _SetBodyPart(BodyPartImpl bpt, bool update_logic)
        {
            // The slot comes from the type string: a BptType of "sock" gives "BODYPART_sock",
            // which is parsed ignoring case to 7. A type with no matching name makes Enum.Parse
            // throw ArgumentException.
            int index = (int)System.Enum.Parse(typeof(BODYPART_TYPE), "BODYPART_" + bpt.BptType, true);
            // Detaching the old part calls OnBodyPartDetached, which clears this slot and
            // refreshes the body and butt parts before the new part is stored.
            if (mBodyParts[index] != null && mBodyParts[index] != bpt)
                mBodyParts[index].Detach();
            mBodyParts[index] = bpt;
            bpt.Attach(this);
            _UpdateBodyPartsEntry(bpt, update_logic);
        }

        /// <summary>
        /// Runs after the base has cleared the slot, so removing an overall lets a covered top and
        /// bottom show again.
        /// </summary>
        public override void OnBodyPartDetached(BodyPartImpl bpt)
        {
            base.OnBodyPartDetached(bpt);
            _UpdateAvatarLogicUp();
            _UpdateAvatarLogicDn();
        }

        protected void _UpdateBodyPartsEntry(BodyPartImpl bpt, bool update_logic)
        {
            // 被套装遮住的上衣、下装不显示
            bool covered = (bpt == mBodyParts[(int)BODYPART_TYPE.BODYPART_BODY] || bpt == mBodyParts[(int)BODYPART_TYPE.BODYPART_BUTT])
                && mBodyParts[(int)BODYPART_TYPE.BODYPART_OVER] != null;
            // Example: with an overall in slot 11, the top in slot 4 pushes no entries and
            // FlushUpdatedEntry hides all of them; otherwise every entry is pushed and shown.
            if (!covered)
            {
                foreach (BodyPartEntry entry in bpt.GetEntrys())
                    bpt.PushActiveEntry(entry.side, entry.length);
            }
            bpt.FlushUpdatedEntry();
            _UpdateBPTSkeleton(bpt, RootBone());

            // Each part refreshed here gets the sock's material on its stocking_ materials, but
            // only when the sock's first entry is a SockingEntry.
            BodyPartImpl sock = mBodyParts[(int)BODYPART_TYPE.BODYPART_SOCK];
            if (sock != null && sock.GetEntrys().Count > 0 && sock.GetEntrys()[0] is SockingEntry)
                _ReplaceSockingMaterial(bpt, ((SockingEntry)sock.GetEntrys()[0]).StockMaterial);

            // The refresh calls below pass false, which keeps them from recursing into each other.
            if (update_logic)
            {
                _UpdateAvatarLogicUp();
                _UpdateAvatarLogicDn();
            }
        }

        // 上半身: 套装遮住上衣
        protected void _UpdateAvatarLogicUp()
        {
            if (mBodyParts[(int)BODYPART_TYPE.BODYPART_BODY] != null)
                _UpdateBodyPartsEntry(mBodyParts[(int)BODYPART_TYPE.BODYPART_BODY], false);
        }

        // 下半身: 套装遮住下装
        protected void _UpdateAvatarLogicDn()
        {
            if (mBodyParts[(int)BODYPART_TYPE.BODYPART_BUTT] != null)
                _UpdateBodyPartsEntry(mBodyParts[(int)BODYPART_TYPE.BODYPART_BUTT], false);
        }

        protected virtual void _UpdateAdormentSkeleton(AdormentImpl adorment, Transform root_trans)
        {
            if (!adorment.ShareSkeleton || adorment.BoneInfo == null)
                return;
            SkinnedMeshRenderer[] srs = adorment.EffectObj.GetComponentsInChildren<SkinnedMeshRenderer>(true);
            // Renderers and bone infos are paired by index up to the shorter of the two, so 3
            // renderers and 2 infos bind the first 2. Adornments that do not share the skeleton or
            // lack bone info are left unchanged.
            for (int i = 0; i < srs.Length && i < adorment.BoneInfo.Length; ++i)
                _BindSkin(srs[i], adorment.BoneInfo[i], root_trans);
        }

        // 部件的蒙皮绑到角色的骨骼上
        protected virtual void _UpdateBPTSkeleton(BodyPartImpl bpt, Transform root_trans)
        {
            foreach (BodyPartEntry entry in bpt.GetEntrys())
            {
                foreach (BodyPartChr chr in entry.Chrs)
                {
                    SkinnedMeshRenderer sr = chr.mGameObj.GetComponent<SkinnedMeshRenderer>();
                    // Only the first skin info of each chr is bound; chrs without a
                    // SkinnedMeshRenderer or without skin info are skipped.
                    if (sr != null && chr.mSkins != null && chr.mSkins.Length > 0)
                        _BindSkin(sr, chr.mSkins[0], root_trans);
                }
            }
        }

        protected void _BindSkin(SkinnedMeshRenderer sr, SkinnedMeshInfo info, Transform root_trans)
        {
            // Bones are found by name anywhere under the root, and a missing name leaves null in
            // its place.
            sr.rootBone = _FindBone(root_trans, info.mRootBoneName);
            Transform[] bones = new Transform[info.mBoneNames.Length];
            for (int i = 0; i < bones.Length; ++i)
                bones[i] = _FindBone(root_trans, info.mBoneNames[i]);
            sr.bones = bones;
        }

        protected Transform _FindBone(Transform root_trans, string name)
        {
            GameObject bone = CommonTools.GetUnityObjectInChildren(root_trans.gameObject, name);
            return bone != null ? bone.transform : null;
        }

        protected Transform RootBone()
        {
            GameObject root = CommonTools.Find(mFigInstance, ROOT_BONE_NAME);
            // Falls back to the figure itself when it has no Bip01 child.
            return root != null ? root.transform : mFigInstance.transform;
        }

        protected virtual void _ReplaceSockingMaterial(BodyPartImpl bpt, Material mat)
        {
            foreach (BodyPartEntry entry in bpt.GetEntrys())
            {
                foreach (BodyPartChr chr in entry.Chrs)
                {
                    SkinnedMeshRenderer sr = chr.mGameObj.GetComponent<SkinnedMeshRenderer>();
                    if (sr != null)
                        _ReplaceRendererSockingMaterial(sr, mat);
                }
            }
        }

        // 名为 stocking_* 的材质换成袜子的材质
        protected void _ReplaceRendererSockingMaterial(SkinnedMeshRenderer sr, Material mat)
        {
            // Matches by name prefix, so a material named "stocking_black" is swapped. Reading
            // sr.material gives the renderer its own instance in Unity.
            if (mat != null && sr.material != null && sr.material.name != null && sr.material.name.StartsWith(SOCKING_MAT_NAME))
                sr.material = mat;
        }
    }
}
