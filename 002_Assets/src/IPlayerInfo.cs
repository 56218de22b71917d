/*
 * Defines player info requests. Role info, role creation by Gender, top bar info, diamond refresh
 * and game invitations answer through callbacks that take an object param. SendAntiDataToServer
 * sends raw bytes and has no reply.
 */
using UnityEngine;
using UnityEngine;

/// <summary>
/// 网络请求回调
/// </summary>
public delegate void GetRoleInfoSended(int nRet, MobileCharInfo char_info, object param);

public delegate void GetTopbarInfoSended(int nRet, TopBarInfo char_info, object param);


/// <summary>
/// 创建角色
/// </summary>
public delegate void CreatRoleSended(int wRet, MobileCharInfo char_info, object param);


public interface IPlayerInfo
{
    /// <summary>
    /// 请求角色信息
    /// </summary>
    void SendGetRoleInfo(GetRoleInfoSended callback, object param);

    void SendCreatRole(Gender gender, CreatRoleSended callBack, object param);

    void SendGetTopBarInfo(GetTopbarInfoSended callback, object param);

    void SendAntiDataToServer(byte[] anti_data);

    // 刷新钻石数量
    void RefreshDiamondAmount(RefreshDiamondAmountSended callbak, object param);

    void SendInviteFriendPlayGame(SendInviteFriendPlayGameSended callback, object param);
}

/// <summary>
/// Male is 1 and Female is 2, so default(Gender), which is 0, matches no named member.
/// </summary>
public enum Gender
{
    Male = 1,
    Female = 2,
}
