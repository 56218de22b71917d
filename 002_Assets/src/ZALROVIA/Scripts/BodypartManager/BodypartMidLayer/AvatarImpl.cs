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

        public virtual void Release()
        {
        }

        public void SetVisible(bool b)
        {
        }

        public virtual void SetSkinColor(Vector4 color)
        {
        }
    }
}
