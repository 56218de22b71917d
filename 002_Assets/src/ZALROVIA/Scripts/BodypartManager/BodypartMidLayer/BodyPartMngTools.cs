/*
 * Empty tools class in the IxteTra namespace; it declares no members.
 */
namespace IxteTra
{
    public class BodyPartMngTools
    {
    }
}
