// Stand-in for the Tencent MSDK (sign-in and share SDK): only the types the game's files name.
namespace MSDK
{
    public enum eFlag
    {
        Succ,
        Error,
    }

    // 分享: 不连平台, 按给的内容回答 (没有可分享的内容为失败)
    public static class WGPlatform
    {
        // 登录所用的平台 (QQ 或微信)
        public static PLATFORM_QQWX LoginPlatform = PLATFORM_QQWX.PLATFORM_QQ;

        public static void WGSendToFriend(int scene, string title, string desc, string url, System.Action<eFlag> callback)
        {
            callback(string.IsNullOrEmpty(title) && string.IsNullOrEmpty(desc) ? eFlag.Error : eFlag.Succ);
        }

        public static void WGSendToFriendWithPhoto(int scene, byte[] image, System.Action<eFlag> callback)
        {
            callback(image == null || image.Length == 0 ? eFlag.Error : eFlag.Succ);
        }
    }
}
