/*
 * Defines the login contract. It has two Login overloads, one taking an account id and one taking
 * MSDK auth info plus a config MD5 and fps. Both overloads, and RoleLogin, report through
 * LoginResultCallback. Getters expose the platform, the auth info and the magic lamp timings.
 */
using System.Net.Sockets;


public interface ILogin
{
    void Reset();
    bool npcDujiaoshowActive { get; }
    int MagicLampRiseTime { get; }
    int MagicLampHoldOnTime { get; }
    int MagicLampFadeOutTime { get; }
    int MagicLampScrollTime { get; }
    int MagicLampFreeTime { get; }
    PLATFORM_QQWX GetPlatformQQWX();
    MSDK.MSDKAuthInfo GetMSDKAuthInfo();
    bool GetFreshLogin();

    void Login(long account_id, ClientInfo cinfo, LoginResultCallback callback);
    void Login(MSDK.MSDKAuthInfo linfo, ClientInfo cinfo, string cfg_md5, int fps, LoginResultCallback callback);   
    void RoleLogin(LoginResultCallback callback);
    void RefreshToken(MSDK.MSDKAuthInfo linfo);
}
