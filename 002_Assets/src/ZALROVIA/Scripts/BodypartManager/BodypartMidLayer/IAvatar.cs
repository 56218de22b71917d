using UnityEngine;

namespace IxteTra
{
    public interface IAvatar
    {
        void Initialize(GameObject fig_inst);
        void SetBodyPart(BodyPartRes bpt_res);
        void AttachEffect(EffectRes eff_res);
        void RemoveEffect(string effect_name);
        void SetAdorment(AdornmentType adp, EffectRes eff_res);
        void SetAdormentAnim(AdornmentType adp, string animName, float fadelen);
        void Release();
        void SetVisible(bool b);
        void SetSkinColor(Vector4 color);
    }
}
