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
        set { mIsInSocial = value; }
    }

    private bool mIsEnterFromLobby;
    public bool IsEnterFromLobby
    {
        set { mIsEnterFromLobby = value; }
    }

    private bool mIsWideScreen;
    public bool IsWideScreen
    {
        set { mIsWideScreen = value; }
    }

    private bool mIsChanged;
    public bool IsListChanged
    {
        set { mIsChanged = value; }
    }
    
    private int mCurrentPageIdx;
    public int CurrentPageIdx
    {
        set { mCurrentPageIdx = value; }
    }

    private SocialDataType mCurrentDataType;
    public SocialDataType CurrentDataType
    {
        set { mCurrentDataType = value; }
    }

    private SocialGenderType mCurrentGenderType;
    public SocialGenderType CurrentGenderType
    {
        set { mCurrentGenderType = value; }
    }
    
    private int mPageCapacity;
    public int PageCapacity
    {
        set { mPageCapacity = value; }
    }

    private DateTime mLastUpdateTime;
    private bool mIsTimePassed;

    private int mStartId;
    private SocialDataType mDataType;
    public SocialDataType DataType
    {
        set { mDataType = value; }
    }

    private SocialGenderType mGenderType;
    public SocialGenderType GenderType
    {
        set { mGenderType = value; }
    }

    private SocialShowType mShowType;
    public SocialShowType ShowType
    {
        set { mShowType = value; }
    }

    private SocialRankType mRankType;
    public SocialRankType RankType
    {
        set { mRankType = value; }
    }

    private List<SocialUserItem>[] mPlatformFriendList;
    private List<SocialUserItem>[] mGameFriendList;
    private List<SocialUserItem>[] mPeopleArroundList;
    private List<SocialUserItem>[] mPeopleInFateList;
    private bool[] mIsFriendDataChanged;

    public void FriendDataChangedFromOutside(SocialDataType sdt, bool isChanged)
    {

    }

    // 清空缓存数据
    public void ClearCache()
    {
        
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
