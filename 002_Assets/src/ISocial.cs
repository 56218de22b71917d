/*
 * Defines the social browsing contract. User lists are fetched by data type, gender, start id and
 * length, then looked up as cached lists or pages keyed by the same data and gender pair. People
 * around, people in fate, hearts, bonuses and online invites are further requests. Properties
 * track the current page, types, page capacity and view flags, and outside code marks friend data
 * as changed per data type.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 获取用户信息列表
/// </summary>
public delegate void GetUserInfoListFromServerCallback(int startId, int count, List<ContactInfo> contactInfoList);

/// <summary>
/// 获取最近的人列表
/// </summary>
public delegate void GetPeopleAroundListFromServerCallback(List<SocialPeopleAround> userInfoList);

/// <summary>
/// 获取上一个命定之人
/// </summary>
public delegate void GetPeopleInFateListFromServerCallback(List<SocialPeopleInFate> userInfoList, string boxInfo);

/// <summary>
/// 获取最近的人
/// </summary>
public delegate void GetPeopleAroundFromMSDKCallback();

public interface ISocial
{
    bool IsInSocial { get; set; }
    bool IsEnterFromLobby { get; set; }

    SocialDataType DataType { get; set; }

    SocialGenderType GenderType { get; set; }

    SocialRankType RankType { get; set; }

    SocialShowType ShowType { get; set; }

    bool IsWideScreen { get; set; }

    bool IsListChanged { get; set; }    // 列表内容变化了(由外部控制)

    int CurrentPageIdx { get; set; }

    SocialDataType CurrentDataType { get; set; }

    SocialGenderType CurrentGenderType { get; set; }

    int PageCapacity { get; set; }

    /// <summary>
    /// Sets the per-SocialDataType flag that IsFriendDataChangedFromOutside reads back.
    /// </summary>
    void FriendDataChangedFromOutside(SocialDataType sdt, bool isChanged);

    bool IsFriendDataChangedFromOutside(SocialDataType sdt);

    bool IsTimePassed();

    bool IsCached(SocialDataType sdt, SocialGenderType sgt);

    List<SocialUserItem> GetCachedList(SocialDataType sdt, SocialGenderType sgt);

    void SetShowType(SocialShowType showType);

    int GetCurrentPageSum(SocialDataType sdt, SocialGenderType sgt);

    /// <summary>
    /// Takes the same data and gender pair as GetCurrentPageSum, plus a page index.
    /// </summary>
    List<SocialUserItem> GetAPage(SocialDataType sdt, SocialGenderType sgt, int pageIdx);

    void ClearCache();

    /// <summary>
    /// 获取用户列表（朋友）
    /// </summary>
    /// <param name="sdt"></param>
    /// <param name="sgt"></param>
    /// <param name="startId"></param>
    /// <param name="length"></param>
    /// <param name="callback"></param>
    void GetUserInfoListFromServer(SocialDataType sdt, SocialGenderType sgt, int startId, int length, GetUserInfoListFromServerCallback callback);

    /// <summary>
    /// 获取最近碰到的人
    /// </summary>
    /// <param name="callback"></param>
    void GetPeopleAroundFromServer(List<string> openidList, GetPeopleAroundListFromServerCallback callback);

    void RankPeopleAround(SocialRankType srt);

    void GetPeopleInFateFromServer(GetPeopleInFateListFromServerCallback callback);

    /// <summary>
    /// Unlike IContact.SendHeart, this version takes no object param and uses SendHeartCallback.
    /// </summary>
    void SendHeart(long friendId, SendHeartCallback callback);
    void FriendBonus(long friendId, FriendBonusCallback callback);
    void InviteOnline(long friendId, InviteOnlineCallback callback);
}

/// <summary>
/// Reports only a ResultType and an errorCode for FriendBonus.
/// </summary>
public delegate void FriendBonusCallback(CallCenter.ResultType result, int errorCode);
