/*
 * Caches social user lists for the social screens and pages through them locally. Four arrays
 * (platform friends, game friends, people around, people in fate) each hold one list per gender
 * slot, indexed by SocialGenderType, and a slot is null until filled. Contact replies fill the
 * slot of the requested data type and gender, starting fresh at offset 0 and appending later
 * pages. Nearby and random-player replies replace the all-genders slot of their list. Heart and
 * bonus replies update every cached entry of that player across all lists. The remaining
 * properties hold UI state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BaseUtil;


public class SocialModule : GameModule, ISocial
{
    /// <summary>
    /// Gender slots per array; SocialGenderType values used as an index must stay below 3.
    /// </summary>
    private const int GENDER_NUM = 3;
    /// <summary>
    /// Seconds that must pass after a successful contact fetch before IsTimePassed reports true.
    /// </summary>
    private const int TIME_MIN_GAP = 180;

    private bool mIsInSocial;
    public bool IsInSocial
    {
        get { return mIsInSocial; }
        set { mIsInSocial = value; }
    }

    private bool mIsEnterFromLobby;
    public bool IsEnterFromLobby
    {
        get { return mIsEnterFromLobby; }
        set { mIsEnterFromLobby = value; }
    }

    private bool mIsWideScreen;
    public bool IsWideScreen
    {
        get { return mIsWideScreen; }
        set { mIsWideScreen = value; }
    }

    /// <summary>
    /// Set true by each successful contact reply; only the setter clears it.
    /// </summary>
    private bool mIsChanged;
    public bool IsListChanged
    {
        get { return mIsChanged; }
        set { mIsChanged = value; }
    }
    
    private int mCurrentPageIdx;
    public int CurrentPageIdx
    {
        get { return mCurrentPageIdx; }
        set { mCurrentPageIdx = value; }
    }

    private SocialDataType mCurrentDataType;
    public SocialDataType CurrentDataType
    {
        get { return mCurrentDataType; }
        set { mCurrentDataType = value; }
    }

    private SocialGenderType mCurrentGenderType;
    public SocialGenderType CurrentGenderType
    {
        get { return mCurrentGenderType; }
        set { mCurrentGenderType = value; }
    }
    
    private int mPageCapacity;
    public int PageCapacity
    {
        get { return mPageCapacity; }
        set { mPageCapacity = value; }
    }

    /// <summary>
    /// DateTime.MinValue after ClearCache, so IsTimePassed stays true until a contact list arrives.
    /// </summary>
    private DateTime mLastUpdateTime;
    private bool mIsTimePassed;

    /// <summary>
    /// Offset just past the last received contact; startId 20 with 15 contacts gives 35.
    /// </summary>
    private int mStartId;
    private SocialDataType mDataType;
    public SocialDataType DataType
    {
        get { return mDataType; }
        set { mDataType = value; }
    }

    private SocialGenderType mGenderType;
    public SocialGenderType GenderType
    {
        get { return mGenderType; }
        set { mGenderType = value; }
    }

    private SocialShowType mShowType;
    public SocialShowType ShowType
    {
        get { return mShowType; }
        set { mShowType = value; }
    }

    private SocialRankType mRankType;
    public SocialRankType RankType
    {
        get { return mRankType; }
        set { mRankType = value; }
    }

    private List<SocialUserItem>[] mPlatformFriendList;
    private List<SocialUserItem>[] mGameFriendList;
    private List<SocialUserItem>[] mPeopleArroundList;
    private List<SocialUserItem>[] mPeopleInFateList;
    /// <summary>
    /// One flag per SocialDataType, cleared for a type by that type's successful contact reply.
    /// </summary>
    private bool[] mIsFriendDataChanged;

    public SocialModule()
    {
        // Created before ClearCache, which does not reset it.
        mIsFriendDataChanged = new bool[(int)SocialDataType.NUM];
        ClearCache();
    }

    public void FriendDataChangedFromOutside(SocialDataType sdt, bool isChanged)
    {
        mIsFriendDataChanged[(int)sdt] = isChanged;
    }

    public bool IsFriendDataChangedFromOutside(SocialDataType sdt)
    {
        return mIsFriendDataChanged[(int)sdt];
    }

    // 距上次从服务器拉取是否已超过 TIME_MIN_GAP 秒
    public bool IsTimePassed()
    {
        // Uses local time, like mLastUpdateTime. With the last fetch at 10:00:00, the result is
        // true from 10:03:00.
        mIsTimePassed = (DateTime.Now - mLastUpdateTime).TotalSeconds >= TIME_MIN_GAP;
        return mIsTimePassed;
    }

    private List<SocialUserItem>[] GetListsOf(SocialDataType sdt)
    {
        switch (sdt)
        {
            case SocialDataType.SDT_PLATFORM_FRIEND: return mPlatformFriendList;
            case SocialDataType.SDT_GAME_FRIEND: return mGameFriendList;
            case SocialDataType.SDT_PEOPLE_AROUND: return mPeopleArroundList;
            // Every other data type maps to the people-in-fate arrays.
            default: return mPeopleInFateList;
        }
    }

    public bool IsCached(SocialDataType sdt, SocialGenderType sgt)
    {
        return GetCachedList(sdt, sgt) != null;
    }

    public List<SocialUserItem> GetCachedList(SocialDataType sdt, SocialGenderType sgt)
    {
        // Null when that slot was never filled.
        return GetListsOf(sdt)[(int)sgt];
    }

    public int GetCurrentPageSum(SocialDataType sdt, SocialGenderType sgt)
    {
        List<SocialUserItem> list = GetCachedList(sdt, sgt);
        if (list == null || mPageCapacity <= 0)
            return 0;
        // Rounds up: 23 items at capacity 10 give 3 pages. No list, or a capacity of 0 or less,
        // gives 0.
        return (list.Count + mPageCapacity - 1) / mPageCapacity;
    }

    public List<SocialUserItem> GetAPage(SocialDataType sdt, SocialGenderType sgt, int pageIdx)
    {
        List<SocialUserItem> list = GetCachedList(sdt, sgt);
        if (list == null || mPageCapacity <= 0 || pageIdx < 0 || pageIdx * mPageCapacity >= list.Count)
            return new List<SocialUserItem>();
        // Page 2 of 23 items at capacity 10 returns items 20-22, and out-of-range pages get an
        // empty list. The returned list is new, but its items are the cached objects.
        return list.GetRange(pageIdx * mPageCapacity, Math.Min(mPageCapacity, list.Count - pageIdx * mPageCapacity));
    }

    // 清空缓存数据
    public void ClearCache()
    {
        // New arrays replace the old ones, so lists already handed out stay as they were.
        mPlatformFriendList = new List<SocialUserItem>[GENDER_NUM];
        mGameFriendList = new List<SocialUserItem>[GENDER_NUM];
        mPeopleArroundList = new List<SocialUserItem>[GENDER_NUM];
        mPeopleInFateList = new List<SocialUserItem>[GENDER_NUM];
        mLastUpdateTime = DateTime.MinValue;
    }

    public void SetShowType(SocialShowType showType)
    {
        mShowType = showType;
    }

    public void RankPeopleAround(SocialRankType srt)
    {
        mRankType = srt;
        // Distance sorts ascending and the other keys descending; any other rank type only records
        // the type. Sorting affects only the people-around lists.
        switch (srt)
        {
            case SocialRankType.SRT_DIS:
                SortPeopleAround((a, b) => a.Distance.CompareTo(b.Distance));
                break;
            case SocialRankType.SRT_HOT:
                SortPeopleAround((a, b) => b.Hot.CompareTo(a.Hot));
                break;
            case SocialRankType.Level:
                SortPeopleAround((a, b) => b.Level.CompareTo(a.Level));
                break;
            case SocialRankType.Tree:
                SortPeopleAround((a, b) => b.Tree.CompareTo(a.Tree));
                break;
            case SocialRankType.Diamond:
                SortPeopleAround((a, b) => b.Diamond.CompareTo(a.Diamond));
                break;
            case SocialRankType.Gold:
                SortPeopleAround((a, b) => b.Gold.CompareTo(a.Gold));
                break;
        }
    }

    private void SortPeopleAround(Comparison<SocialUserItem> compare)
    {
        foreach (List<SocialUserItem> list in mPeopleArroundList)
            if (list != null)
                list.Sort(compare);
    }

    // 请求用户数据列表
    public void GetUserInfoListFromServer(SocialDataType sdt, SocialGenderType sgt, int startId, int length, GetUserInfoListFromServerCallback callback)
    {
        Request_GetContacts req = new Request_GetContacts();
        req.from = startId;
        req.count = length;
        req.sex = (int)sgt;
        req.contact_type = 0;   // 0.好友 1.偶像
        // State layout: [0] data type, [1] gender, [2] start offset, [3] callback. The request
        // carries no data type, so the reply is filed under whatever type was asked for.
        CallCenter.Instance.SendRequest(req, OnGetUserInfoListFromServer, new object[] { sdt, sgt, startId, callback });
    }

    private void OnGetUserInfoListFromServer(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        object[] args = (object[])param;
        SocialDataType sdt = (SocialDataType)args[0];
        SocialGenderType sgt = (SocialGenderType)args[1];
        int startId = (int)args[2];
        GetUserInfoListFromServerCallback callback = (GetUserInfoListFromServerCallback)args[3];
        ReplyGetContactsResult reply = msg as ReplyGetContactsResult;
        // On failure the cache is untouched, and the callback gets the start offset, a zero total
        // and null.
        if (reply == null || reply.nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            if (callback != null)
                callback(startId, 0, null);
            return;
        }
        List<SocialUserItem>[] lists = GetListsOf(sdt);
        // Start offset 0 begins a new list, so a refresh starts from 0 and later pages append. A
        // slot not yet created is also started fresh.
        if (startId == 0 || lists[(int)sgt] == null)
            lists[(int)sgt] = new List<SocialUserItem>();
        if (reply.Contacts != null)
        {
            foreach (ContactInfo c in reply.Contacts)
            {
                SocialUserItem item = MakeItem(c.accid, c.nick, c.head_img, c.avatar_info, c.contact_type, c.charm);
                item.BonusType = c.login_bonus_type;
                item.IsAcceptHeart = c.is_accept_heart;
                item.NextSendHeartTime = c.next_send_heart_time;
                lists[(int)sgt].Add(item);
            }
        }
        mStartId = startId + (reply.Contacts != null ? reply.Contacts.Count : 0);
        // A successful fetch stamps the time, clears the outside-change flag for this type and
        // sets the list-changed flag.
        mLastUpdateTime = DateTime.Now;
        mIsFriendDataChanged[(int)sdt] = false;
        mIsChanged = true;
        if (callback != null)
            callback(startId, reply.TotalCount, reply.Contacts);
    }

    // 请求附近的人列表
    public void GetPeopleAroundFromServer(List<string> openidList, GetPeopleAroundListFromServerCallback callback)
    {
        RequestGetNearbyPlayerInfo req = new RequestGetNearbyPlayerInfo();
        req.openid_list = openidList;
        CallCenter.Instance.SendRequest(req, OnGetPeopleAroundFromServer, callback);
    }

    private void OnGetPeopleAroundFromServer(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        GetPeopleAroundListFromServerCallback callback = (GetPeopleAroundListFromServerCallback)param;
        ReplyGetNearbyPlayerInfo reply = msg as ReplyGetNearbyPlayerInfo;
        // Nearby players are cached only on success, and only in the all-genders slot, which they
        // replace.
        List<SocialPeopleAround> players = reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? reply.playerList : null;
        if (players != null)
        {
            mPeopleArroundList[(int)SocialGenderType.SGT_ALL] = new List<SocialUserItem>();
            foreach (SocialPeopleAround p in players)
            {
                // The player's qq value becomes the item Id, frdContactType the friend type, and
                // charm the hot value used by the hot sort.
                SocialUserItem item = MakeItem(p.qq, p.nick, p.head_img, p.avatar_info, p.frdContactType, p.charm);
                item.Level = p.level;
                item.Tree = p.tree;
                item.Diamond = p.diamond;
                item.Gold = p.gold;
                mPeopleArroundList[(int)SocialGenderType.SGT_ALL].Add(item);
            }
        }
        if (callback != null)
            callback(players);
    }

    // 请求缘分的人列表
    public void GetPeopleInFateFromServer(GetPeopleInFateListFromServerCallback callback)
    {
        CallCenter.Instance.SendRequest(new RequestGetRandomPlayerInfo(), OnGetPeopleInFateFromServer, callback);
    }

    private void OnGetPeopleInFateFromServer(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        GetPeopleInFateListFromServerCallback callback = (GetPeopleInFateListFromServerCallback)param;
        ReplyGetRandomPlayerInfo reply = msg as ReplyGetRandomPlayerInfo;
        List<SocialPeopleInFate> players = reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? reply.playerList : null;
        if (players != null)
        {
            // People in fate get a hot value of 0.
            mPeopleInFateList[(int)SocialGenderType.SGT_ALL] = new List<SocialUserItem>();
            foreach (SocialPeopleInFate p in players)
                mPeopleInFateList[(int)SocialGenderType.SGT_ALL].Add(MakeItem(p.qq, p.nick, p.head_img, p.avatar_info, p.frdContactType, 0));
        }
        if (callback != null)
            callback(players, reply != null ? reply.boxInfo : null);
    }

    public override void UpdateModule() { }

    private static SocialUserItem MakeItem(long id, string name, string headImg, AvatarInfo avatar, int friendType, int hot)
    {
        SocialUserItem item = new SocialUserItem();
        item.Id = id;
        item.Name = name;
        item.HeadImageUrl = headImg;
        item.UserInfo = avatar;
        item.FriendType = friendType;
        item.Hot = hot;
        return item;
    }

    // 缓存中这个玩家的全部条目
    private IEnumerable<SocialUserItem> FindItems(long id)
    {
        // Walks every gender slot of all four arrays lazily and yields each matching entry, so a
        // player cached in several lists is updated everywhere.
        foreach (List<SocialUserItem>[] lists in new List<SocialUserItem>[][] { mPlatformFriendList, mGameFriendList, mPeopleArroundList, mPeopleInFateList })
        {
            foreach (List<SocialUserItem> list in lists)
            {
                if (list == null)
                    continue;
                foreach (SocialUserItem item in list)
                {
                    if (item.Id == id)
                        yield return item;
                }
            }
        }
    }
    private void SetCoolDown(long id, BaseUtil.time_t nextTime)
    {
        foreach (SocialUserItem item in FindItems(id))
            item.NextSendHeartTime = nextTime;
    }

    private void SetBonusType(long id, FriendLoginBonusType type)
    {
        foreach (SocialUserItem item in FindItems(id))
            item.BonusType = (int)type;
    }

    #region 送心
    public void SendHeart(long friendId, SendHeartCallback callback)
    {
        RequestSendHeart req = new RequestSendHeart();
        req.FriendAccid = friendId;
        CallCenter.Instance.SendRequest(req, OnHeartSended, callback);
    }

    private void OnHeartSended(CallCenter.ResultType res, ReplyMessage msg, object param)
    {
        ReplySendHeartResult reply = msg as ReplySendHeartResult;
        // On success every cached entry of that friend gets the next allowed send time.
        if (reply != null && reply.nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            SetCoolDown(reply.FriendAccid, reply.NextTime);
        SendHeartCallback callback = (SendHeartCallback)param;
        if (callback != null)
            callback(res, reply);
    }
    #endregion

    #region 领取奖励
    public void FriendBonus(long friendId, FriendBonusCallback callback)
    {
        RequestReceiveFriendLoginBonus req = new RequestReceiveFriendLoginBonus();
        req.FriendId = friendId;
        CallCenter.Instance.SendRequest(req, OnReceiveFriendOnlineBonus, callback);
    }

    protected void OnReceiveFriendOnlineBonus(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        ReplyReceiveFriendLoginBonus reply = msg as ReplyReceiveFriendLoginBonus;
        if (reply != null && reply.ReceiveResult == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // Only gold is overwritten; -1 keeps diamonds.
            SetBonusType(reply.FriendId, FriendLoginBonusType.None);   // 已领取
            PropModule.UpdateCharMoney(reply.TotalGold, -1);
        }
        FriendBonusCallback callback = (FriendBonusCallback)param;
        if (callback != null)
            callback(result, reply != null ? reply.ReceiveResult : -1);
    }
    #endregion

    #region 邀请上线
    public void InviteOnline(long friendId, InviteOnlineCallback callback)
    {
        RequestInviteFriendLogin req = new RequestInviteFriendLogin();
        req.FriendId = friendId;
        CallCenter.Instance.SendRequest(req, OnInviteFriendOnline, callback);
    }

    protected void OnInviteFriendOnline(CallCenter.ResultType result, ReplyMessage msg, object param)
    {
        InviteOnlineCallback callback = (InviteOnlineCallback)param;
        ReplyInviteFriendLogin reply = msg as ReplyInviteFriendLogin;
        if (reply != null && reply.InviteResult == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            PropModule.UpdateCharMoney(reply.gold, reply.diamond);
        if (callback != null)
            callback(result, reply);
    }
    #endregion
}

/// <summary>
/// Only None is declared; it is the bonus state written after a claim.
/// </summary>
public enum FriendLoginBonusType
{
    None,
}
