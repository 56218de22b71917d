/*
 * Base state shared by avatars: the figure instance, body-part slots, adornment slots and an
 * effect list, which subclasses create in Initialize. Release detaches every non-null part,
 * releases and empties every adornment slot, and releases and clears all effects. Visibility and
 * skin colour are pushed to the parts and adornments.
 */
using System.Collections.Generic;

using UnityEngine;

namespace IxteTra
{
    public abstract class AvatarImpl : IAvatar
    {
        protected GameObject mFigInstance;
        protected BodyPartImpl[] mBodyParts;
        protected AdormentImpl[] mAdorments;
        protected List<IAttachedEffect> m_AttachedEffects;

        public abstract void Initialize(GameObject fig_inst);
        public abstract void SetBodyPart(BodyPartRes bpt_res);
        public abstract void AttachEffect(EffectRes eff_res);
        public abstract void RemoveEffect(string effect_name);
        public abstract void SetAdorment(AdornmentType adp, EffectRes eff_res);
        public abstract void SetAdormentAnim(AdornmentType adp, string animName, float fadelen);

        public GameObject FigInstance
        {
            get { return mFigInstance; }
        }

        // 部件被取下时空出它的位置
        public virtual void OnBodyPartDetached(BodyPartImpl bpt)
        {
            // IndexOf compares references, so a part that is not in the array is ignored.
            int i = System.Array.IndexOf(mBodyParts, bpt);
            if (i >= 0)
                mBodyParts[i] = null;
        }

        public virtual void Release()
        {
            // Detach calls back into OnBodyPartDetached, which nulls array slots during this loop;
            // array foreach tolerates element writes.
            foreach (BodyPartImpl bpt in mBodyParts)
            {
                if (bpt != null)
                    bpt.Detach();
            }
            for (int i = 0; i < mAdorments.Length; ++i)
            {
                if (mAdorments[i] != null)
                    mAdorments[i].Release();
                mAdorments[i] = null;
            }
            foreach (IAttachedEffect eff in m_AttachedEffects)
                eff.Release();
            m_AttachedEffects.Clear();
        }

        public void SetVisible(bool b)
        {
            CommonTools.SetVisibleRecursive(mFigInstance, b);
            // Each adornment handles visibility itself, and AdormentImpl ignores the request when
            // it shares the skeleton.
            foreach (AdormentImpl adorment in mAdorments)
            {
                if (adorment != null)
                    adorment.SetVisible(b);
            }
        }

        public virtual void SetSkinColor(Vector4 color)
        {
            foreach (BodyPartImpl bpt in mBodyParts)
            {
                if (bpt != null)
                    bpt.SetSkinColor(color);
            }
        }
    }
}
