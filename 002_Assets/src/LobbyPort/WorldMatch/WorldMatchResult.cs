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
    private const int mQueryResultTime = 10;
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

    private long mOrderSequence;

    private void OnEnterUI(PanelPrefabComplexParamLoader ploader)
    {
    }

    private void OnLeaveUI()
    {
    }

    private void _Start()
    {
    }

    private void InitUI()
    {
    }

    private void ResetActorsPosition()
    {
    }

    private void ClearActorCache()
    {
    }

    private void Init3DPlayer(IWorldMatchResult itf)
    {
    }

    private void UpdatePlayerAction(IWorldMatchResult itf, bool bWait)
    {
    }

    private void UpdateUITopBar(IWorldMatchResult itf)
    {
    }

    private void UpdateUISelf(IWorldMatchResult itf, bool bWait)
    {
    }

    private void SetQQWXVIP(VersusResultPlayerDataInfo player)
    {
    }

    private void UpdateUIRival(IWorldMatchResult itf, bool bWait)
    {
    }

    private void UpdateUIButton(IWorldMatchResult itf, bool bWait)
    {
    }

    private void Destroy3DPlayer()
    {
    }

    private void OnClickSaveVideo()
    {
    }

    private void OnClickShowOff()
    {
    }

    private void OnClickReturn()
    {
    }

    private void SaveVideoFailedClickOK(object param)
    {
    }

    private void SaveVideoSucceedClickOK(object param)
    {
    }

    private void SaveVideoSucceedClickCancel(object param)
    {
    }

    private void ShareOneCallBack(object param)
    {
    }

    private void ShareCircleCallBack(object param)
    {
    }

    private void DisableBtnCallback()
    {
    }

    private void BeforeTakePhotoCall()
    {
    }

    private void AfterTakePhotoCall()
    {
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
    }

    private void QueryOrderSequence()
    {
    }

    private void OnGetOrderSequence(int ret, long orderSequence)
    {
    }

    private void QueryResult()
    {
    }

    private void OnRecvResultFromServer(CallCenter.ResultType result, int errorCode, VersusResultDataInfo mVersusResult, object param)
    {
    }

    private void LoadHeadImageCallback(bool suc, Texture tex, object param)
    {
    }

    private void TestCase(bool bMatchMode)
    {
    }
}
