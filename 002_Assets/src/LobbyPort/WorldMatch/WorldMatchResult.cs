/*
 * Shows the result of a world match versus: a top bar with the song and difficulty, the local
 * player's panel (up) and the rival's panel (down), two 3D avatars, and share and return buttons.
 * _Start reads VSResult from the IWorldMatchResult module. If rivalData is still null, the view
 * enters a wait mode that hides outcome widgets and starts polling. Polling has two steps: fetch
 * an order sequence, then request the result with versusId and that sequence. Any failure
 * schedules Update to retry mQueryResultTime seconds later. Once a reply with rival data arrives,
 * _Start runs again and rebuilds the whole view from the module's VSResult. Saving a replay and
 * sharing a photo go through callbacks given to MessageBox, ShareBoxSrc and ShareSrc.
 */
using System.Collections.Generic;
using UnityEngine;

public class WorldMatchResult : MonoBehaviour
{
    // Up Player
    public UILabel mDiff;
    public UILabel mMusicName;
    public UISprite mDiffSprite;
    public UILabel mLabelNameUp;
    public UITexture mHeadImgUp;
    public UnityEngine.GameObject mSprNewRecordUp;
    public UnityEngine.GameObject mSongScoreUp;
    public UnityEngine.GameObject mReward;
    public UnityEngine.GameObject mJiFenUp;
    public UILabel mLabelJiFenUp;
    public UILabel mLableXindongUp;
    public UnityEngine.GameObject mSpeWinUp;
    public UnityEngine.GameObject mSprLoseUp;
    public UnityEngine.GameObject mRewardWinUp;
    public UILabel mLabelRewardWinUp;
    public UnityEngine.GameObject mUIRankRenderUp;
    public UnityEngine.GameObject mUIRankEffectUp;
    // Down Player
    public UILabel mLabelNameDown;
    public UITexture mHeadImgDown;
    public UnityEngine.GameObject mSongScoreDown;
    public UnityEngine.GameObject mUIRankRenderDown;
    public UnityEngine.GameObject mUIRankEffectDown;
    public UnityEngine.GameObject mSongScoreWaitDown;
    public UnityEngine.GameObject mSprRankDown;
    // Buttons
    public UnityEngine.GameObject mBtnShowOff;
    public UnityEngine.GameObject mReturn;
    // VIP
    public UISprite mQQVIP;
    public UISprite mWXVIP;

    public List<Camera> mCameras;
    public List<Transform> mBtnsToHide;
    public Transform TfCenter;
    private VersusResultDataInfo mVSResult;
    /// <summary>
    /// Retry delay in seconds, added to Time.time when a query fails.
    /// </summary>
    private const int mQueryResultTime = 10;
    /// <summary>
    /// Maximum number of characters shown for a player name. InitUI sets it to 8.
    /// </summary>
    private int PlayerNameLen;
    // 3D
    private TianTianActor m_left_player_actor;
    private TianTianActor m_right_player_actor;
    private TianTianActor m_player_actor_female_1;
    private TianTianActor m_player_actor_female_2;
    private TianTianActor m_player_actor_male_1;
    private TianTianActor m_player_actor_male_2;
    private int m_random_index;
    private Camera playerCamera1;
    private Camera playerCamera2;

    /// <summary>
    /// Order sequence from the server, sent back with the result request.
    /// </summary>
    private long mOrderSequence;
    /// <summary>
    /// 0 means no retry is pending. Otherwise it holds the Time.time at which Update sends the next
    /// query.
    /// </summary>
    private float mNextQueryTime;

    private void OnEnterUI(PanelPrefabComplexParamLoader ploader)
    {
        _Start();
    }

    private void OnLeaveUI()
    {
        // Both the shown actors and the four cached actor fields are released on leave.
        Destroy3DPlayer();
        ClearActorCache();
    }

    private void _Start()
    {
        InitUI();
        IWorldMatchResult itf = CallCenter.Instance.GetModule<IWorldMatchResult>();
        mVSResult = itf.VSResult;
        // No rival result yet: wait and ask the server for it
        bool bWait = mVSResult.rivalData == null;
        UpdateUITopBar(itf);
        UpdateUISelf(itf, bWait);
        UpdateUIRival(itf, bWait);
        UpdateUIButton(itf, bWait);
        // Actors are loaded before UpdatePlayerAction so their animations play on the new
        // instances.
        Init3DPlayer(itf);
        UpdatePlayerAction(itf, bWait);
        if (bWait)
            QueryOrderSequence();
    }

    private void InitUI()
    {
        PlayerNameLen = 8;
        // Outcome markers start hidden. The UpdateUI methods turn them on only when a result is
        // present.
        mSprNewRecordUp.SetActive(false);
        mSpeWinUp.SetActive(false);
        mSprLoseUp.SetActive(false);
        mRewardWinUp.SetActive(false);
    }

    private void ResetActorsPosition()
    {
        // Places the actors one unit either side of TfCenter at the same height and depth.
        // Example: TfCenter (0,0,5) puts left at (-1,0,5) and right at (1,0,5).
        if (m_left_player_actor != null)
            m_left_player_actor.transform.position = new Vector3(TfCenter.position.x - 1f, TfCenter.position.y, TfCenter.position.z);
        if (m_right_player_actor != null)
            m_right_player_actor.transform.position = new Vector3(TfCenter.position.x + 1f, TfCenter.position.y, TfCenter.position.z);
    }

    private void ClearActorCache()
    {
        foreach (TianTianActor actor in new TianTianActor[] { m_player_actor_female_1, m_player_actor_female_2, m_player_actor_male_1, m_player_actor_male_2 })
        {
            if (actor != null)
                actor.Release();
        }
        m_player_actor_female_1 = m_player_actor_female_2 = m_player_actor_male_1 = m_player_actor_male_2 = null;
    }

    private void Init3DPlayer(IWorldMatchResult itf)
    {
        // Old actors are released first, so a rebuild after a polled result doesn't leave the
        // previous pair behind.
        Destroy3DPlayer();
        VersusResultDataInfo r = itf.VSResult;
        // Each side is loaded only if its avatar data exists. While waiting there is no rival, so
        // only the left actor appears.
        if (r.selfData != null && r.selfData.avatarinfo != null)
        {
            m_left_player_actor = ResourceManager.Instance.LoadActorFromChachType(default(UnitType), 0, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
            m_left_player_actor.SetAvatar(r.selfData.avatarinfo);
        }
        if (r.rivalData != null && r.rivalData.avatarinfo != null)
        {
            m_right_player_actor = ResourceManager.Instance.LoadActorFromChachType(default(UnitType), 1, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
            m_right_player_actor.SetAvatar(r.rivalData.avatarinfo);
        }
        ResetActorsPosition();
    }

    private void UpdatePlayerAction(IWorldMatchResult itf, bool bWait)
    {
        // While waiting, both actors idle. Otherwise the rival plays the opposite of the local
        // player. Example: whetherWin 1 gives left "win" and right "lose".
        bool win = !bWait && itf.VSResult.selfData.whetherWin != 0;
        if (m_left_player_actor != null)
            m_left_player_actor.PlayAction(bWait ? "idle" : (win ? "win" : "lose"), 0);
        if (m_right_player_actor != null)
            m_right_player_actor.PlayAction(bWait ? "idle" : (win ? "lose" : "win"), 0);
    }

    private void UpdateUITopBar(IWorldMatchResult itf)
    {
        mMusicName.text = itf.VSResult.songName;
        mDiff.text = itf.VSResult.difficulty.ToString();
        // The sprite name comes from the difficulty number, for example difficulty 3 gives
        // "diff_3".
        mDiffSprite.spriteName = "diff_" + itf.VSResult.difficulty;
    }

    private void UpdateUISelf(IWorldMatchResult itf, bool bWait)
    {
        VersusResultPlayerDataInfo self = itf.VSResult.selfData;
        // Names longer than PlayerNameLen are cut to their first 8 characters, and shorter names
        // are shown whole.
        mLabelNameUp.text = self.selfName.Length > PlayerNameLen ? self.selfName.Substring(0, PlayerNameLen) : self.selfName;
        // The texture is passed as the callback parameter, so a failed load hides that head image.
        mHeadImgUp.LoadImage(self.photoUrl, LoadHeadImageCallback, mHeadImgUp);
        mSongScoreUp.GetMissingComponent<UINumSprite>().num = self.score;
        mSprNewRecordUp.SetActive(self.whetherNewRedord != 0);
        // While waiting, the reward and outcome widgets are hidden, but their labels are still
        // written so they are ready when shown.
        mJiFenUp.SetActive(!bWait);
        mLabelJiFenUp.text = self.rewardScore.ToString();
        mLableXindongUp.text = itf.VSResult.xindongPoint.ToString();
        mReward.SetActive(!bWait);
        mSpeWinUp.SetActive(!bWait && self.whetherWin != 0);
        mSprLoseUp.SetActive(!bWait && self.whetherWin == 0);
        mRewardWinUp.SetActive(!bWait && self.rewardAmounts > 0);
        mLabelRewardWinUp.text = self.rewardAmounts.ToString();
        mUIRankRenderUp.GetMissingComponent<UISprite>().spriteName = "rank_" + self.rank;
        // The rank-1 effect appears only once a result is known.
        mUIRankEffectUp.SetActive(!bWait && self.rank == 1);
        SetQQWXVIP(self);
    }

    private void SetQQWXVIP(VersusResultPlayerDataInfo player)
    {
        // The versus data carries no QQ/WeChat VIP flag
        mQQVIP.gameObject.SetActive(false);
        mWXVIP.gameObject.SetActive(false);
    }

    private void UpdateUIRival(IWorldMatchResult itf, bool bWait)
    {
        // While waiting, a placeholder replaces the rival's score and rank. The method returns
        // before reading rivalData, which is null in that case.
        mSongScoreWaitDown.SetActive(bWait);
        mSongScoreDown.SetActive(!bWait);
        mSprRankDown.SetActive(!bWait);
        mUIRankRenderDown.SetActive(!bWait);
        // The effect is hidden first and turned back on below only for rank 1.
        mUIRankEffectDown.SetActive(false);
        if (bWait)
            return;
        VersusResultPlayerDataInfo rival = itf.VSResult.rivalData;
        mLabelNameDown.text = rival.selfName.Length > PlayerNameLen ? rival.selfName.Substring(0, PlayerNameLen) : rival.selfName;
        mHeadImgDown.LoadImage(rival.photoUrl, LoadHeadImageCallback, mHeadImgDown);
        mSongScoreDown.GetMissingComponent<UINumSprite>().num = rival.score;
        mUIRankRenderDown.GetMissingComponent<UISprite>().spriteName = "rank_" + rival.rank;
        mUIRankEffectDown.SetActive(rival.rank == 1);
    }

    private void UpdateUIButton(IWorldMatchResult itf, bool bWait)
    {
        // The show-off button needs a final result and is hidden in video mode.
        mBtnShowOff.SetActive(!bWait && !itf.IsVideoMode);
        mReturn.SetActive(true);
    }

    private void Destroy3DPlayer()
    {
        if (m_left_player_actor != null)
            m_left_player_actor.Release();
        if (m_right_player_actor != null)
            m_right_player_actor.Release();
        m_left_player_actor = m_right_player_actor = null;
    }

    private void OnClickSaveVideo()
    {
        RecordPlayer record = CommonUIInfo.Instance.record_player;
        if (record != null)
        {
            // The file is named from the current local time down to the second. The prompt's OK
            // turns video mode on, and cancel turns it off.
            record.saveRecord(System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".rcd");
            MessageBox.Alert("", "录像已保存, 现在观看吗?", SaveVideoSucceedClickOK, null, SaveVideoSucceedClickCancel, null);
        }
        else
            MessageBox.Alert("", "录像保存失败", SaveVideoFailedClickOK, null);
    }

    private void OnClickShowOff()
    {
        ShareBoxSrc.Show(ShareOneCallBack, null, ShareCircleCallBack, null);
    }

    private void OnClickReturn()
    {
        IWorldMatchResult itf = CallCenter.Instance.GetModule<IWorldMatchResult>();
        // The return callback is read before ClearData and called after the state switch, so it is
        // still at hand whatever ClearData resets.
        OnWorldVSReturnCallback cb = itf.CallBackReturn;
        itf.ClearData();
        SwitchStateHelper.SwitchState(MainStateManager.State.WorldMatch, null);
        if (cb != null)
            cb();
    }

    private void SaveVideoFailedClickOK(object param)
    {
        CallCenter.Instance.GetModule<IWorldMatchResult>().SetVideoMode(false);
    }

    private void SaveVideoSucceedClickOK(object param)
    {
        IWorldMatchResult itf = CallCenter.Instance.GetModule<IWorldMatchResult>();
        itf.SetVideoMode(true);
        // Redraws the buttons with bWait false. Because video mode is now on, the show-off button
        // stays hidden.
        UpdateUIButton(itf, false);
    }

    private void SaveVideoSucceedClickCancel(object param)
    {
        CallCenter.Instance.GetModule<IWorldMatchResult>().SetVideoMode(false);
    }

    private void ShareOneCallBack(object param)
    {
        gameObject.GetMissingComponent<ShareSrc>().SharePhoto(ShareSrc.ShareTo.Friend, ShareSrc.ShareTag.TAG_WORLD_VS_RESULT.ToString(), ShareSrc.ShareContent.WorldVSResult, BeforeTakePhotoCall, AfterTakePhotoCall);
    }

    private void ShareCircleCallBack(object param)
    {
        gameObject.GetMissingComponent<ShareSrc>().SharePhoto(ShareSrc.ShareTo.Circle, ShareSrc.ShareTag.TAG_WORLD_VS_RESULT.ToString(), ShareSrc.ShareContent.WorldVSResult, BeforeTakePhotoCall, AfterTakePhotoCall);
    }

    private void DisableBtnCallback()
    {
        mBtnShowOff.SetActive(false);
    }

    private void BeforeTakePhotoCall()
    {
        // The buttons are hidden while the share photo is taken and shown again afterwards.
        mBtnShowOff.SetActive(false);
        mReturn.SetActive(false);
    }

    private void AfterTakePhotoCall()
    {
        mBtnShowOff.SetActive(true);
        mReturn.SetActive(true);
    }

    protected virtual void OnEnable()
    {
        // Runs on every enable. It gets or adds ShareSrc and gives it the cameras and buttons it
        // needs for the photo.
        ShareSrc share = gameObject.GetMissingComponent<ShareSrc>();
        share.InitSharePhoto(mCameras, mBtnsToHide);
        share.SetDisableBtnCallback(DisableBtnCallback);
    }

    protected virtual void OnDisable()
    {
        // OnLeaveUI also calls this. Calling it twice is harmless because the fields are nulled
        // after release.
        Destroy3DPlayer();
    }

    private void QueryOrderSequence()
    {
        CallCenter.Instance.GetModule<IWorldMatchResult>().GetOrderSequenceFromServer(OnGetOrderSequence, null);
    }

    private void OnGetOrderSequence(int ret, long orderSequence)
    {
        if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            // Without a sequence no result can be requested, so a retry is scheduled.
            mNextQueryTime = Time.time + mQueryResultTime;
            return;
        }
        mOrderSequence = orderSequence;
        QueryResult();
    }

    private void QueryResult()
    {
        CallCenter.Instance.GetModule<IWorldMatchResult>().GetVSResultFromServer(mVSResult.versusId, mOrderSequence, OnRecvResultFromServer, null);
    }

    private void OnRecvResultFromServer(CallCenter.ResultType result, int errorCode, VersusResultDataInfo mVersusResult, object param)
    {
        // Refresh only once the rival's result has come; until then ask again every mQueryResultTime seconds
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS || mVersusResult == null || mVersusResult.rivalData == null)
        {
            mNextQueryTime = Time.time + mQueryResultTime;
            return;
        }
        _Start();
    }

    private void Update()
    {
        // Returns when no retry is pending or it isn't time yet. The time is reset to 0 before
        // querying, so each scheduled retry sends one request.
        if (mNextQueryTime == 0 || Time.time < mNextQueryTime)
            return;
        mNextQueryTime = 0;
        QueryOrderSequence();
    }

    private void LoadHeadImageCallback(bool suc, Texture tex, object param)
    {
        ((UITexture)param).gameObject.SetActive(suc);
    }

    private void TestCase(bool bMatchMode)
    {
    }
}
