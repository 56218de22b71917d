using System;
using System.Collections.Generic;
using UnityEngine;
using BaseUtil;


public class SocialModule : GameModule, ISocial
{
    private const int GENDER_NUM = 3;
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

    private DateTime mLastUpdateTime;
    private bool mIsTimePassed;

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
    private bool[] mIsFriendDataChanged;

    public SocialModule()
    {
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
            default: return mPeopleInFateList;
        }
    }

    public bool IsCached(SocialDataType sdt, SocialGenderType sgt)
    {
        return GetCachedList(sdt, sgt) != null;
    }

    public List<SocialUserItem> GetCachedList(SocialDataType sdt, SocialGenderType sgt)
    {
        return GetListsOf(sdt)[(int)sgt];
    }

    public int GetCurrentPageSum(SocialDataType sdt, SocialGenderType sgt)
    {
        List<SocialUserItem> list = GetCachedList(sdt, sgt);
        if (list == null || mPageCapacity <= 0)
            return 0;
        return (list.Count + mPageCapacity - 1) / mPageCapacity;
    }

    public List<SocialUserItem> GetAPage(SocialDataType sdt, SocialGenderType sgt, int pageIdx)
    {
        List<SocialUserItem> list = GetCachedList(sdt, sgt);
        if (list == null || mPageCapacity <= 0 || pageIdx < 0 || pageIdx * mPageCapacity >= list.Count)
            return new List<SocialUserItem>();
        return list.GetRange(pageIdx * mPageCapacity, Math.Min(mPageCapacity, list.Count - pageIdx * mPageCapacity));
    }

    // 清空缓存数据
    public void ClearCache()
    {
        mPlatformFriendList = new List<SocialUserItem>[GENDER_NUM];
        mGameFriendList = new List<SocialUserItem>[GENDER_NUM];
        mPeopleArroundList = new List<SocialUserItem>[GENDER_NUM];
        mPeopleInFateList = new List<SocialUserItem>[GENDER_NUM];
        mLastUpdateTime = DateTime.MinValue;
    }

    public void SetShowType(SocialShowType showType)
    {
       
    }

    public void RankPeopleAround(SocialRankType srt)
    {
        switch (srt)
        {
            case SocialRankType.Level:

                break;
            case SocialRankType.Tree:

                break;
            case SocialRankType.Diamond:

                break;
            case SocialRankType.Gold:

                break;
        }
    }

    // 请求用户数据列表
    public void GetUserInfoListFromServer(SocialDataType sdt, SocialGenderType sgt, int startId, int length, GetUserInfoListFromServerCallback callback)
    {
      
    }

    private void OnGetUserInfoListFromServer(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    // 请求附近的人列表
    public void GetPeopleAroundFromServer(List<string> openidList, GetPeopleAroundListFromServerCallback callback)
    {

    }

    private void OnGetPeopleAroundFromServer(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    // 请求缘分的人列表
    public void GetPeopleInFateFromServer(GetPeopleInFateListFromServerCallback callback)
    {
       
    }

    private void OnGetPeopleInFateFromServer(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }

    public override void UpdateModule() { }
    private void SetCoolDown(long id, BaseUtil.time_t nextTime)
    {

    }

    private void SetBonusType(long id, FriendLoginBonusType type)
    {

    }

    #region 送心
    public void SendHeart(long friendId, SendHeartCallback callback)
    {

    }

    private void OnHeartSended(CallCenter.ResultType res, ReplyMessage msg, object param)
    {

    }
    #endregion

    #region 领取奖励
    public void FriendBonus(long friendId, FriendBonusCallback callback)
    {

    }

    protected void OnReceiveFriendOnlineBonus(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }
    #endregion

    #region 邀请上线
    public void InviteOnline(long friendId, InviteOnlineCallback callback)
    {

    }

    protected void OnInviteFriendOnline(CallCenter.ResultType result, ReplyMessage msg, object param)
    {

    }
    #endregion
}

public enum FriendLoginBonusType
{
}
