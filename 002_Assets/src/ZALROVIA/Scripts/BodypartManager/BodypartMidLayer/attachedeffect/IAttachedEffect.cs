/*
 * A contract with a single member, Release, which takes and returns nothing.
 */
namespace IxteTra
{
    // 挂接在角色上的特效
    public interface IAttachedEffect
    {
        void Release();
    }
}
