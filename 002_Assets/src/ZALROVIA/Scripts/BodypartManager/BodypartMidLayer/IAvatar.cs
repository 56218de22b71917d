/*
 * Empty marker interface for avatars in the IxteTra namespace.
 */
namespace IxteTra
{
    public interface IAvatar
    {
    }
}
