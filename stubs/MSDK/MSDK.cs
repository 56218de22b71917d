// Stand-in for the Tencent MSDK (sign-in and share SDK): only the types the game's files name.
namespace MSDK
{
    public enum eFlag
    {
    }
}
