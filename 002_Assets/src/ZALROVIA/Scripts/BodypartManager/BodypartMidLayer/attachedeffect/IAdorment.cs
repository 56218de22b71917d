using UnityEngine;

namespace IxteTra
{
    // 饰品
    public interface IAdorment
    {
        void SetVisible(bool isVisible);
        void Attach(GameObject fig);
        void PlayAndormentAnim(string anim_name, float fadelen);
    }
}
