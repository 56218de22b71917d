/*
 * Defines the friend login bonus contract, paged by pageNumber. GetFriendsLoginBonusInfo loads one
 * page to a callback that also reports whether it is the last page, the gold coin bonus and the
 * remaining receive times. Inviting a friend and receiving a bonus name both the page and the
 * friend, and synchronous getters read back the infos, the last-page flag and the counts.
 */
using UnityEngine;
using System.Collections.Generic;

public delegate void GetFriendsLoginBonusInfoCallback(CallCenter.ResultType resultType, int errorCode, int pageNumber, List<FriendLoginBonusInfo> bonusInfo, bool isLastPage, int bonusGoldCoinCount, int remainReceiveBonusTimes);

public interface IFriendLoginBonus
{
    void GetFriendsLoginBonusInfo(int pageNumber, GetFriendsLoginBonusInfoCallback callback, object param);

    void InviteFriendLogin(int pageNumber, long friendId, InviteFriendLoginCallback callback, object param);

    void ReceiveFriendLoginBonus(int pageNumber, long friendId, ReceiveFriendLoginBonusCallback callback, object param);

    List<FriendLoginBonusInfo> GetBonusInfos();

    int GetRemainMaxReceiveTimes();

    bool CheckIsLastPage();

    string GetNotFriendName();

    void ReSetExpired();

    RewardType InviteFriendOnlineRewardType { get; }
    int InviteFriendOnlineRewardValue { get; }

    int FriendBonusCount { get; }
}
