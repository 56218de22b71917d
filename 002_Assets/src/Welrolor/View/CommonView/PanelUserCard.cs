using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class PanelUserCard : MonoBehaviour
{
	public enum TabType
	{
		Type_SelectCouples = 0,
		Type_SelectPartner = 1,
		Type_SelectRemoveCouples = 2,
		Type_SelectRemovePartner = 3,
		Type_SelectWedding = 4,
		Type_SelectFourCouples = 5,
		Type_SelectCancleWedding = 6
	}

	public enum UserCardTagState
	{
		Data,
		Wardrobe,
		Gift,
		Chat
	}

	public enum Btn_Mode
	{
		Mode_ShowOff,
		Mode_SendGift,
		Mode_ChallengeHim
	}

	public UISprite Background;

	public GameObject[] Splitters;

	private int[] mBackgroundLength = new int[]
	{
		720,
		873,
		0,
		1023
	};

	private int PlayerNameLen;

	public List<Camera> mCameras;

	private LobbyMain mLobbyMain;

	public GameObject ActorChangingCloth;

	public List<Transform> mBtnsToHide;

	public UITexture mPlayerImg;

	public UISprite loverOrCouple;

	public UILabel mPlayerName;

	public UILabel mLevel;

	public UILabel mPopularity;

	public UILabel mLbSlider;

	public UISlider mSldLevel;

	public GameObject SingleCard;

	public LoverCardUI LoverCard;

	public UILabel mIntimacyValue;

	public UISprite mCoupleLevel;

	public UISprite mSmallCoupleLevel;

	public UILabel mIntimacyValueFontDescribe;

	public UILabel mIntimacyFont;

	public UISprite mDescribeBackGround;

	private bool mIsSingle = true;

	public UIToggle mSelectData;

	public UIToggle mSelectGift;

	public UIToggle mSelectCloth;

	public UIToggle mSelectMakeFriends;

	public UIToggle mSelectDelFriend;

	public UIToggle mSelectChat;

	public UIToggle mSelectCouples;

	public UIToggle mSelectPartner;

	public UIToggle mSelectRemoveCouples;

	public UIToggle mSelectRemovePartner;

	public UIToggle mSelectWedding;

	public UIToggle mSelectFourCouples;

	public UIToggle mSelectCancelWedding;

	public GameObject mSprDataBtnSelect;

	public GameObject mSprGiftBtnSelect;

	public GameObject mSprClothBtnSelect;

	public GameObject mSprChatBtnSelect;

	public GameObject mLbDataBtnNormal;

	public GameObject mLbGiftBtnNormal;

	public GameObject mLbClothBtnNormal;

	public GameObject mLbDataBtnSelect;

	public GameObject mLbGiftBtnSelect;

	public GameObject mLbClothBtnSelect;

	public GameObject mCouplesBgSelect;

	public GameObject mCouplesLabelNormal;

	public GameObject mCouplesLabelSelect;

	public GameObject mPartnerBgSelect;

	public GameObject mPartnerLabelNormal;

	public GameObject mPartnerLabelSelect;

	public GameObject mRemoveCouplesBgSelect;

	public GameObject mRemoveCouplesLabelNormal;

	public GameObject mRemoveCouplesLabelSelect;

	public GameObject mRemovePartnerBgSelect;

	public GameObject mRemovePartnerLabelNormal;

	public GameObject mRemovePartnerLabelSelect;

	public GameObject mFourCouplesBgSelect;

	public GameObject mFourCouplesLabelNormal;

	public GameObject mFourCouplesLabelSelect;

	public GameObject mWeddingBgSelect;

	public GameObject mWeddingLabelNormal;

	public GameObject mWeddingLabelSelect;

	public GameObject mCancelWeddingSelect;

	public GameObject mCancelWeddingLabelNormal;

	public GameObject mCancelWeddingLabelSelect;

	public GameObject mSprAddFriendSelect;

	public GameObject mLbAddFriendNormal;

	public GameObject mLbAddFriendSelect;

	public GameObject mSprDelFriendSelect;

	public GameObject mLbDelFriendNormal;

	public GameObject mLbDelFriendSelect;

	public Transform TfSelectGiftSelf;

	public Transform TfSelectGiftOther;

	public GameObject mData;

	public GameObject mGift;

	public GameObject mCloth;

	public GameObject mMakeFriends;

	public GameObject mDelFriend;

	public ChatPanelUI mChat;

	public GameObject mRareBptStar;

	public GameObject mUserInfo;

	public UILabel mLbRareBptStarCnt;

	public UISprite mSprBptRank;

	private Texture2D mTexDefault;

	private bool isChangeCloth;

	private TianTianActor m_player_actor_female;

	private TianTianActor m_player_actor_male;

	private TianTianActor m_player_actor_select;

	private Camera playerCamera;

	private long mPlayerID;

	public PartenTip mPartenTips;

	public GameObject mBtnActor;

	public UILabel mLbBtnActor;

	private int mActionIdx;

	private bool mIsIdle;

	private float mLastDoActionTm;

	private bool IsEnterByChat;

	public Camera LoverCamera;

	private GameObject ChallengeGuyWindow;

	private PanelPrefabComplexParamLoader mPloader;

	public LoverActorManager LoverManager;

	public GameObject singleCollider;

	private bool challengeHim;

	private static BtnClickCallBack sCachedBtnCallback;

	public bool IsSingle
	{
		set
		{
		}
	}

	public void OnEnterUI(PanelPrefabComplexParamLoader ploader)
	{
	}

	public void SetSingleCard(UserInfoData userInfo)
	{
	}

	public void OnClickAvatar()
	{
		if (this.mBtnActor.activeSelf)
		{
			this.OnClickShowOff();
		}
		else if (this.mGift.activeSelf)
		{
			this.OnClickSendGift();
		}
		else if (this.mCloth.activeSelf)
		{
			UserInterface component = (UserInterface)UserInterface.GetUI(UserInterface.STR_UIPHOTOGRAGHGUIDE);
			component.Show(UserInterfaceMgr.SwitchParam.DefaultNoBack, true);
		}
		else if (this.mChat.gameObject.activeSelf)
		{
			UserInterface userInterface = UserInterface.GetUI(UserInterface.STR_UIPHOTOGRAGHGUIDE);
			if (userInterface == null)
			{
				userInterface = UICamera.FindCameraForLayer(base.gameObject.layer).GetComponent<UserInterface>();
			}
			userInterface.Show(UserInterfaceMgr.SwitchParam.DefaultNoBack, true);
		}
	}

	private void OnGetUserInfo(int ret, ReplyCardInfoResult user_info)
	{
	}

	public void Init(UserInfoData data)
	{
	}

	private void AttachSelectGift(Transform tf)
	{
	}

	private void SetTagsVisible()
	{
	}

	public void OnSureWedding(object param)
	{
	}

	public void setEnterByChat(bool EnterByChat)
	{
	}

	public void setTabState(TabType eType, bool bState)
	{
	}

	public void setCoupleInfo(UserInfoData data)
	{
	}

	private void setCoupleLevelSprint(int nLevel)
	{
	}

	private void HideCoupleInfo()
	{
	}

	private void ShowCoupleInfo(UserInfoData data)
	{
	}

	private void DestroyChallWindow()
	{
	}

	private void OnLeaveUI()
	{
	}

	private void LateUpdate()
	{
	}

	private void Update()
	{
	}

	public void SetUserInfo(long playerID, string name, string photoUrl, float level, int popularity)
	{
	}

	public void SetActorVisibleByGender(int tp)
	{
	}

	public void SetBtnActorMode(bool bActive, Btn_Mode mode)
	{
	}

	public void SetPlayerBptRank(EVALUATION_TYPE tp, int starCnt = 0)
	{
	}

	public void ResetActorsPosition()
	{
	}

	public void Refresh(long playerID)
	{
	}

	public long PlayerID
	{
		set
		{
		}
	}

	private void Destroy3DPlayer()
	{
	}

	public void ShowSaveAvatarMsgBox(UserCardWardrobe.OnLeaveWardrobeDelegate callback)
	{
	}

	private void OnClickClose()
	{
	}

	private void CloseUserCard()
	{
	}

	private void ReadyToSwitchCallback(MainStateManagerImpl.OpType opType, MainStateManagerImpl.SwitchOpFinishDelegate callback)
	{
	}

	public void UnregisterChat()
	{
	}

	private void OnGetUserInfoCallBack(int ret, ReplyCardInfoResult user_info)
	{
	}

	private void LoadHeadImageCallback(bool suc, Texture tex, object param)
	{
	}

	public void OnSelectData()
	{
	}

	public void SelectInviteFourCouples()
	{
	}

	public void SelectInvitecoCouples()
	{
	}

	private void Gaylove(object param)
	{
	}

	private void HideSelectTab()
	{
	}

	private void RefreshTab()
	{
	}

	private void OnInviteCouplesCancel(object param)
	{
	}

	private void OnInviteCouples(object param)
	{
	}

	private void OnAddCouplesRequestCallback(int nRet)
	{
	}

	public void SuccessAddCouples(object param)
	{
	}

	public void SelectRemoveCounples()
	{
	}

	private void OnRemoveCouples(object param)
	{
	}

	private void OnRemoveCouplesCancel(object param)
	{
	}

	private void RemoveCouplesCallback(int nRet, long peer_accid)
	{
	}

	public void SelectInvitePartner()
	{
	}

	public void OnInvitePartner(object param)
	{
	}

	private void OnAddPartneRequestCallback(CallCenter.ResultType res, int nRet, long session_id, object param)
	{
	}

	public void CancelSureDealWith(object param)
	{
	}

	public void SureDealWith(object param)
	{
	}

	public void OnInvitePartnerCancel(object param)
	{
	}

	public void SelectRemovePartner()
	{
	}

	public void OnRemovemPartnerCancel(object param)
	{
	}

	public void OnRemovemPartner(object param)
	{
	}

	private void RemovePartnerCallback(CallCenter.ResultType res, int nRet, object param)
	{
	}

	public void SelectWedding()
	{
	}

	public void setSessionID()
	{
	}

	public void CancleWedding()
	{
	}

	private void OnSureCancleWedding(object param)
	{
	}

	public void OnRequestCancleWeddingCallback(CallCenter.ResultType res, int nRet, object param)
	{
	}

	private void OnCancleWeddingCancel(object param)
	{
	}

	public void SelectData()
	{
	}

	public void OnSelectGift()
	{
	}

	private void SelectGift()
	{
	}

	private void OnGetUserGiftsInfo(int ret, ReplyQuerryGiftsInfo user_gift_info)
	{
	}

	public void OnSelectCloth()
	{
	}

	public void OnSelectChat()
	{
	}

	private void OnSucGetNewMsg(List<ChatMessage> chatMsgs)
	{
	}

	public void OnSelectMakeFriends()
	{
	}

	private void OnPreAddFriendRequestCallback(int nRet, ContactConfig contact_conf, int contact_num, int contact_num_buy)
	{
	}

	private void OnAddFriendOK(object param)
	{
	}

	private void OnAddFriendCancel(object param)
	{
	}

	private void OnRefreshAddFriendTab()
	{
	}

	private void HideSelectAddFriend()
	{
	}

	private void OnBuyNum(object param)
	{
	}

	private void OnSwitchPropResult(CallCenter.ResultType result, int errorCode)
	{
	}

	private void OnBuyContactNum(int nRet)
	{
	}

	private void OnSwitchResult(CallCenter.ResultType result, int errorCode)
	{
	}

	public void OnSelectDelFriend()
	{
	}

	private void HideSelectDelFriend()
	{
	}

	private void OnRefreshDelFriendTab()
	{
	}

	private void OnDelFriendCancel(object param)
	{
	}

	private void OnDelFriend(object param)
	{
	}

	private void OnDelFriendCallback(int nRet, long peer_accid)
	{
	}

	private void OnRefreshDelFriend(long peer_accid)
	{
	}

	public void OnRemovemFriend(object param)
	{
	}

	private void DelChatRecord(long peer_accid)
	{
	}

	public void ChangeActorActions(TianTianActor actor)
	{
	}

	private void OnClickShowOff()
	{
	}

	private void ShareOneCallBack(object param)
	{
	}

	private void ShareCircleCallBack(object param)
	{
	}

	private void AddLoverTipsToHide(List<Transform> btnsToHide)
	{
	}

	private void DisableBtnCallback()
	{
		this.SetActorBtnEnabled(true);
	}

	private void SetActorBtnEnabled(bool bEnable)
	{
	}

	private void BeforeTakePhotoCall()
	{
	}

	private void AfterTakePhotoCall()
	{
	}

	private void OnClickSendGift()
	{
	}

	public void OnClickChallengeHim()
	{
	}

	private void OnClickContinueChallenge(object o)
	{
	}

	private void OnGetBuyChallengeCountCallback(CallCenter.ResultType res, int errorCode)
	{
	}

	private void OnGetChallList(CallCenter.ResultType res, int errorCode, List<UserCardChallengeInfo> list, bool expired, int max_times, int gold_to_expand, object param)
	{
	}

	private void EnterChallengeList()
	{
	}

	public void closeTips()
	{
	}

	private void SwitchFriendContactType(int _contactType)
	{
	}

	private void SetRightTabBackground(int num)
	{
	}

	private void SetSplitterVisible(int num)
	{
	}

	private void OnDialogConfirm(object o)
	{
	}

	private void OnDialogParam(object par)
	{
	}

	private void OnDialogCancel(object param)
	{
	}

	private void OnBuyNumConfirm(object param)
	{
	}

	private static void OnStaticDialogClose(object par)
	{
	}

	private void OnDialogRequest(object param)
	{
	}

	private void OnDialogResult(object o)
	{
	}

	private void OnDialogProceed(object p)
	{
	}
}
