/*
 * Empty marker interface for body parts in the IxteTra namespace.
 */
namespace IxteTra
{
    public interface IBodyPart
    {
    }
}
