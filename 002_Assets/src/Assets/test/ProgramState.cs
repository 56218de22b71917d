/*
 * Program's login session fields; roleInfo and _roleInfo both read logic.RoleInfo, so they always
 * return the same object.
 */
using System;

// Program 的状态: 当前登录的角色
partial class Program
{
    const string MSDK_AUTH_HEADER = LogicMain.MSDK_AUTH_HEADER;

    bool reconnect = false;
    string current_login_name;
    long current_login_uin;
    CEventMobileLoginResult loginResult;

    RoleInfo roleInfo
    {
        get { return logic.RoleInfo; }
    }

    RoleInfo _roleInfo
    {
        get { return roleInfo; }
    }
}
