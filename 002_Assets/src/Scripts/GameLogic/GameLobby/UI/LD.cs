/*
 * Static shortcuts for UI code: the player picked for private chat, the logged-in user from
 * DataManager, loaded prefabs by name, and UI sounds loaded by the enum value's name.
 */
using UnityEngine;

// 界面常用的数据与功能
public static class LD
{
    // 要私聊的玩家
    public static FriendsInfo ChatPlayer;

    // 当前登录的玩家
    public static UserInfo AccountInfo
    {
        get { return DataManager.Instance.UserInfo; }
    }

    // 按名字取已加载的预设, 未加载时为null
    public static GameObject Load(string name)
    {
        return ResourceLoadManager.GetLoadedResource(name) as GameObject;
    }

    // 播放界面音效: 音效按名字取自 Sound/
    public static void Play(SOUND sound)
    {
        NGUITools.PlaySound(Resources.Load("Sound/" + sound) as AudioClip);
    }
}
