/*
 * Fetches one bulletin whose title, detail and url arrive through a single callback.
 */
using UnityEngine;

/// <summary>
/// 获取公告回调
/// </summary>
public delegate void GetBulletinCallback(string title, string detail, string url);


public interface IBulletin
{
    void GetBulletin(GetBulletinCallback callback);
}
