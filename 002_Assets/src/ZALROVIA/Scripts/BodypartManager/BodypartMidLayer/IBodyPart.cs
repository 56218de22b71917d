using UnityEngine;

namespace IxteTra
{
    public interface IBodyPart
    {
        void Attach(AvatarImpl parent);
        void Detach();
        void Release();
        void SetSkinColor(Vector4 color);
    }
}
