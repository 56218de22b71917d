/*
 * Drives a user profile card panel: it fills name, level, popularity, photo, outfit rank, couple
 * and partner info from a UserInfoData, shows a 3D actor of the matching gender, and switches
 * between four left-hand pages (data, wardrobe, gift, chat). Most right-hand relationship actions
 * (couple, partner, wedding) follow the same path: highlight a tab through setTabState, ask
 * through a MessageBox, call a CallCenter module, then clear the highlight. Many of them then
 * re-fetch the card through RefreshTab, so that SetTagsVisible recomputes which tabs show. Init
 * creates the actors and sets mIsIdle, which drive the idle animation in Update and LateUpdate.
 * Destroy3DPlayer undoes that on close, on leaving and around state switches. The handlers share
 * mPlayerID, mCardData and the static sCachedBtnCallback.
 */
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class PanelUserCard : MonoBehaviour
{
	/// <summary>
	/// The values are used as row indices into the array built in setTabState, so their order must
	/// match its rows; HideSelectTab walks every value.
	/// </summary>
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

	/// <summary>
	/// ShowTag casts the value to an index into mBackgroundLength, so Data=0, Wardrobe=1, Gift=2
	/// and Chat=3 pick the first to fourth heights.
	/// </summary>
	public enum UserCardTagState
	{
		Data,
		Wardrobe,
		Gift,
		Chat
	}

	/// <summary>
	/// Picks the caption SetBtnActorMode puts on mBtnActor; ShowTag passes Mode_ShowOff.
	/// </summary>
	public enum Btn_Mode
	{
		Mode_ShowOff,
		Mode_SendGift,
		Mode_ChallengeHim
	}

	public UISprite Background;

	/// <summary>
	/// Separator lines between right-hand tabs; SetSplitterVisible shows the first count minus one
	/// of them.
	/// </summary>
	public GameObject[] Splitters;

	/// <summary>
	/// Heights for Background, indexed by UserCardTagState; a 0 entry (the Gift page) hides
	/// Background instead of sizing it.
	/// </summary>
	private int[] mBackgroundLength = new int[]
	{
		720,
		873,
		0,
		1023
	};

	private int PlayerNameLen;

	/// <summary>
	/// Cameras handed to ShareSrc when the card photo is taken.
	/// </summary>
	public List<Camera> mCameras;

	private LobbyMain mLobbyMain;

	public GameObject ActorChangingCloth;

	/// <summary>
	/// Transforms hidden during the card photo; ShareCardPhoto appends the partner tip to this
	/// list.
	/// </summary>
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

	/// <summary>
	/// True when the card has no lover entries; it is set through IsSingle, and SetTagsVisible uses
	/// it for the propose tab.
	/// </summary>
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

	/// <summary>
	/// TfSelectGiftSelf and TfSelectGiftOther are the anchors the gift toggle is reparented to,
	/// chosen by whether the card is the local player's own.
	/// </summary>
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

	/// <summary>
	/// Shown in mPlayerImg until a head image download succeeds.
	/// </summary>
	private Texture2D mTexDefault;

	/// <summary>
	/// Set when the wardrobe page opens and cleared by ShowTag; while true, closing asks to confirm
	/// leaving an unsaved outfit.
	/// </summary>
	private bool isChangeCloth;

	/// <summary>
	/// One UI actor per gender, created once in Init and kept across refreshes;
	/// m_player_actor_select points at the one matching the card's gender and is the only one
	/// animated.
	/// </summary>
	private TianTianActor m_player_actor_female;

	private TianTianActor m_player_actor_male;

	private TianTianActor m_player_actor_select;

	private Camera playerCamera;

	/// <summary>
	/// Account id of the card owner; it is compared with the local account id to tell one's own
	/// card apart and is passed to every server request.
	/// </summary>
	private long mPlayerID;

	/// <summary>
	/// Last data given to SetSingleCard; SetTagsVisible reads the relationship fields from it.
	/// </summary>
	private UserInfoData mCardData;

	public PartenTip mPartenTips;

	public GameObject mBtnActor;

	public UILabel mLbBtnActor;

	/// <summary>
	/// Index into the selected actor's action list, advanced cyclically by ChangeActorActions.
	/// </summary>
	private int mActionIdx;

	/// <summary>
	/// Enables the idle action rotation in Update; Init sets it and Destroy3DPlayer clears it.
	/// </summary>
	private bool mIsIdle;

	/// <summary>
	/// Time.time when the last action started; Update starts the next action once more than 5
	/// seconds have passed.
	/// </summary>
	private float mLastDoActionTm;

	/// <summary>
	/// Set by setEnterByChat; OnRemovemFriend reads it after a friend is deleted.
	/// </summary>
	private bool IsEnterByChat;

	public Camera LoverCamera;

	/// <summary>
	/// The open challenge list window; EnterChallengeList destroys any previous one first, so at
	/// most one exists.
	/// </summary>
	private GameObject ChallengeGuyWindow;

	private PanelPrefabComplexParamLoader mPloader;

	public LoverActorManager LoverManager;

	public GameObject singleCollider;

	private bool challengeHim;

	/// <summary>
	/// Static so that the static OnStaticDialogClose can reach it; it holds one pending callback,
	/// which the next ShowSaveAvatarMsgBox overwrites and which is cleared once it runs.
	/// </summary>
	private static BtnClickCallBack sCachedBtnCallback;

	/// <summary>
	/// Write-only; besides storing the flag it switches between the single-card and lover-card
	/// views.
	/// </summary>
	public bool IsSingle
	{
		set
		{
			mIsSingle = value;
			SingleCard.SetActive(value);
			LoverCard.gameObject.SetActive(!value);
		}
	}

	/// <summary>
	/// Entry point when the loader opens the panel; mLobbyMain is kept so that CloseUserCard can go
	/// back to the previous UI.
	/// </summary>
	public void OnEnterUI(PanelPrefabComplexParamLoader ploader)
	{
		mPloader = ploader;
		mLobbyMain = ploader.uiRoot;
		// 切换命令已取回资料: UserInfo 带在状态参数里, NewUserCard 放在 DataCenter
		UserInfoData data = MainStateManager.Instance.CurState.param as UserInfoData;
		// Init needs data that is not null, because SetSingleCard reads its fields straight away.
		Init(data != null ? data : (UserInfoData)DataCenter.GetData("NEW_USER_CARD_PANEL", "USER_INFO_DATA"));
	}

	/// <summary>
	/// SetTagsVisible relies on this storing mCardData and mIsSingle; setPartenInfo reads
	/// lover_infos[0], which the not-single check guarantees exists.
	/// </summary>
	public void SetSingleCard(UserInfoData userInfo)
	{
		mCardData = userInfo;
		IsSingle = userInfo.lover_infos == null || userInfo.lover_infos.Count == 0;
		SetUserInfo(userInfo.playerID, userInfo.name, userInfo.head_image, userInfo.level, userInfo.Popularity);
		mPartenTips.gameObject.SetActive(!mIsSingle);
		if (!mIsSingle)
			mPartenTips.setPartenInfo(userInfo);
	}

	/// <summary>
	/// Checks pages in order: the show-off button (own data page), then the gift page, then
	/// wardrobe or chat, which both open the photograph guide; on another player's data page
	/// nothing happens.
	/// </summary>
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
			UserInterface.GetUI(UserInterface.STR_UIPHOTOGRAGHGUIDE).Show(UserInterfaceMgr.SwitchParam.DefaultNoBack, true);
		}
		else if (this.mChat.gameObject.activeSelf)
		{
			UserInterface userInterface = UserInterface.GetUI(UserInterface.STR_UIPHOTOGRAGHGUIDE);
			// If the guide UI is not registered, it falls back to the UserInterface on the camera
			// that renders this panel's layer.
			if (userInterface == null)
			{
				userInterface = UICamera.FindCameraForLayer(base.gameObject.layer).GetComponent<UserInterface>();
			}
			userInterface.Show(UserInterfaceMgr.SwitchParam.DefaultNoBack, true);
		}
	}

	/// <summary>
	/// Reply for Refresh: a failure shows the code and leaves the card unchanged, while a success
	/// rebuilds everything through Init, including the reset to the data page.
	/// </summary>
	private void OnGetUserInfo(int ret, ReplyCardInfoResult user_info)
	{
		if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
		{
			MessageBox.Alert("", "获取玩家资料失败 (" + ret + ")");
			return;
		}
		Init(new UserInfoData(user_info));
	}

	/// <summary>
	/// Full rebuild of the card; the actors are loaded only on the first call, so later calls from
	/// Refresh only swap the avatar and the visibility.
	/// </summary>
	public void Init(UserInfoData data)
	{
		SetSingleCard(data);
		setCoupleInfo(data);
		SetPlayerBptRank((EVALUATION_TYPE)data.clothRank, data.starSum);
		// Must follow SetSingleCard, which sets the mPlayerID, mCardData and mIsSingle that this
		// reads.
		SetTagsVisible();
		// Comes after SetUserInfo because ShowTag compares mPlayerID with the local account to
		// decide on the show-off button.
		SelectData();
		if (m_player_actor_male == null)
		{
			m_player_actor_male = ResourceManager.Instance.LoadActorFromChachType(default(UnitType), 0, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
			m_player_actor_female = ResourceManager.Instance.LoadActorFromChachType(default(UnitType), 0, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
		}
		// Any gender value other than Male uses the female actor.
		m_player_actor_select = data.gender == (int)Gender.Male ? m_player_actor_male : m_player_actor_female;
		// Without an avatar in the data, the actor keeps whatever it showed before.
		if (data.Avatar != null)
			m_player_actor_select.SetAvatar(data.Avatar);
		SetActorVisibleByGender(data.gender);
		ResetActorsPosition();
		mIsIdle = true;
	}

	private void AttachSelectGift(Transform tf)
	{
		// The local position is zeroed after reparenting so the toggle sits exactly on the anchor.
		mSelectGift.transform.parent = tf;
		mSelectGift.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// other means another player's card, partner means the local account is among the card's
	/// lovers, and wedding means partner plus a non-zero marriage session. Example: another
	/// player's single card with contact_type 1 shows delete-friend, both couple invites and
	/// propose, 4 tabs in all, so 3 splitters.
	/// </summary>
	private void SetTagsVisible()
	{
		// 自己的名片没有右边的关系页签; 联系人类型 1 好友, 3 情侣
		UserInfoData card = mCardData;
		long self = DataManager.Instance.CharInfo.accid;
		// other is false when mCardData is null, and the later card field reads all sit behind it
		// through short-circuit evaluation.
		bool other = card != null && mPlayerID != self;
		bool partner = other && card.lover_infos != null && card.lover_infos.Exists(l => l.accid == self);
		bool wedding = partner && card.marriage_session_id != 0;
		UIToggle[] tabs = { mSelectMakeFriends, mSelectDelFriend, mSelectCouples, mSelectFourCouples, mSelectRemoveCouples, mSelectPartner, mSelectRemovePartner, mSelectWedding, mSelectCancelWedding };
		// Each flag lines up with the toggle at the same position in tabs.
		bool[] shown = { other && card.contact_type != 1, other && card.contact_type == 1, other && card.contact_type != 3, other && card.contact_type != 3,
			other && card.contact_type == 3, other && mIsSingle, partner, wedding, wedding };
		int shownCount = 0;
		for (int i = 0; i < tabs.Length; i++)
		{
			tabs[i].gameObject.SetActive(shown[i]);
			shownCount += shown[i] ? 1 : 0;
		}
		// Chat shows on other players' cards but does not count toward the splitters.
		mSelectChat.gameObject.SetActive(other);
		AttachSelectGift(other ? TfSelectGiftOther : TfSelectGiftSelf);
		SetSplitterVisible(shownCount);
	}

	/// <summary>
	/// Copies the card's marriage session into the modules before the switch; the old state is
	/// pushed, and OnSwitchResult releases the actors once the switch succeeds.
	/// </summary>
	public void OnSureWedding(object param)
	{
		setSessionID();
		HideSelectTab();
		SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.Wedding, OnSwitchResult);
	}

	public void setEnterByChat(bool EnterByChat)
	{
		IsEnterByChat = EnterByChat;
	}

	/// <summary>
	/// Each row holds the selected background, the normal label and the selected label; selecting
	/// shows the first and third and hides the second.
	/// </summary>
	public void setTabState(TabType eType, bool bState)
	{
		GameObject[][] tabs = {
			new GameObject[] { mCouplesBgSelect, mCouplesLabelNormal, mCouplesLabelSelect },
			new GameObject[] { mPartnerBgSelect, mPartnerLabelNormal, mPartnerLabelSelect },
			new GameObject[] { mRemoveCouplesBgSelect, mRemoveCouplesLabelNormal, mRemoveCouplesLabelSelect },
			new GameObject[] { mRemovePartnerBgSelect, mRemovePartnerLabelNormal, mRemovePartnerLabelSelect },
			new GameObject[] { mWeddingBgSelect, mWeddingLabelNormal, mWeddingLabelSelect },
			new GameObject[] { mFourCouplesBgSelect, mFourCouplesLabelNormal, mFourCouplesLabelSelect },
			new GameObject[] { mCancelWeddingSelect, mCancelWeddingLabelNormal, mCancelWeddingLabelSelect } };
		GameObject[] tab = tabs[(int)eType];
		tab[0].SetActive(bState);
		tab[1].SetActive(!bState);
		tab[2].SetActive(bState);
	}

	/// <summary>
	/// Only contact type 3 shows the intimacy value, the level description and the level sprites;
	/// any other type hides them.
	/// </summary>
	public void setCoupleInfo(UserInfoData data)
	{
		if (data.contact_type == 3)
			ShowCoupleInfo(data);
		else
			HideCoupleInfo();
	}

	/// <summary>
	/// The level number is appended to the sprite names, e.g. level 2 gives CoupleLevel2 and
	/// SmallCoupleLevel2, so the atlas needs an entry for every amity_level.
	/// </summary>
	private void setCoupleLevelSprint(int nLevel)
	{
		mCoupleLevel.spriteName = "CoupleLevel" + nLevel;
		mSmallCoupleLevel.spriteName = "SmallCoupleLevel" + nLevel;
	}

	private void HideCoupleInfo()
	{
		loverOrCouple.gameObject.SetActive(false);
		mDescribeBackGround.gameObject.SetActive(false);
	}

	private void ShowCoupleInfo(UserInfoData data)
	{
		loverOrCouple.gameObject.SetActive(true);
		mDescribeBackGround.gameObject.SetActive(true);
		mIntimacyValue.text = data.amity.ToString();
		mIntimacyValueFontDescribe.text = data.amity_level_desc;
		setCoupleLevelSprint(data.amity_level);
	}

	private void DestroyChallWindow()
	{
		// Does nothing when no window exists; the reference is cleared either way.
		if (ChallengeGuyWindow != null)
			Destroy(ChallengeGuyWindow);
		ChallengeGuyWindow = null;
	}

	/// <summary>
	/// Releases the actors, the challenge window and the chat rows when the panel is left.
	/// </summary>
	private void OnLeaveUI()
	{
		Destroy3DPlayer();
		DestroyChallWindow();
		UnregisterChat();
	}

	private void LateUpdate()
	{
		if (m_player_actor_select != null)
			m_player_actor_select.LateUpdateActor(Time.time, Time.deltaTime);
	}

	/// <summary>
	/// The first rotation after Init comes once Time.time exceeds mLastDoActionTm by 5 seconds;
	/// mLastDoActionTm starts at 0.
	/// </summary>
	private void Update()
	{
		if (mIsIdle && m_player_actor_select != null && Time.time - mLastDoActionTm > 5f)
			ChangeActorActions(m_player_actor_select);
	}

	/// <summary>
	/// The fraction of level is the progress: 12.25 gives label 12, slider 0.25 and 25%. The photo
	/// is reset to the default first and replaced only when the load succeeds.
	/// </summary>
	public void SetUserInfo(long playerID, string name, string photoUrl, float level, int popularity)
	{
		mPlayerID = playerID;
		mPlayerName.text = name;
		mLevel.text = ((int)level).ToString();
		mSldLevel.value = level - (int)level;
		mLbSlider.text = (int)(mSldLevel.value * 100) + "%";
		mPopularity.text = popularity.ToString();
		mPlayerImg.mainTexture = mTexDefault;
		if (!string.IsNullOrEmpty(photoUrl))
			mPlayerImg.LoadImage(photoUrl, LoadHeadImageCallback, null);
	}

	/// <summary>
	/// Any value other than Male or Female leaves both actors visible.
	/// </summary>
	public void SetActorVisibleByGender(int tp)
	{
		// tp: 1 男, 2 女
		if (m_player_actor_male != null)
			m_player_actor_male.SetVisible(tp != (int)Gender.Female);
		if (m_player_actor_female != null)
			m_player_actor_female.SetVisible(tp != (int)Gender.Male);
	}

	public void SetBtnActorMode(bool bActive, Btn_Mode mode)
	{
		mBtnActor.SetActive(bActive);
		// Any mode other than show-off and send-gift falls through to the challenge caption.
		mLbBtnActor.text = mode == Btn_Mode.Mode_ShowOff ? "炫耀" : (mode == Btn_Mode.Mode_SendGift ? "送礼" : "挑战TA");
	}

	/// <summary>
	/// The sprite name is BptRank followed by the enum member name; the star badge shows only for a
	/// positive count, though the label is always set.
	/// </summary>
	public void SetPlayerBptRank(EVALUATION_TYPE tp, int starCnt = 0)
	{
		mSprBptRank.spriteName = "BptRank" + tp;
		mRareBptStar.SetActive(starCnt > 0);
		mLbRareBptStarCnt.text = starCnt.ToString();
	}

	/// <summary>
	/// Needs m_player_actor_select to be set, as Init does just before calling this.
	/// </summary>
	public void ResetActorsPosition()
	{
		m_player_actor_select.transform.localPosition = Vector3.zero;
		m_player_actor_select.transform.localEulerAngles = Vector3.zero;
	}

	/// <summary>
	/// Full re-fetch and rebuild through OnGetUserInfo, unlike RefreshTab, which only updates the
	/// tabs.
	/// </summary>
	public void Refresh(long playerID)
	{
		CallCenter.Instance.GetModule<INewUserCard>().GetUserInfoFromServer(playerID, OnGetUserInfo);
	}

	public long PlayerID
	{
		set
		{
			mPlayerID = value;
		}
	}

	/// <summary>
	/// Clearing all three references makes the next Init load fresh actors, and clearing mIsIdle
	/// stops the rotation in Update.
	/// </summary>
	private void Destroy3DPlayer()
	{
		if (m_player_actor_male != null)
			Destroy(m_player_actor_male.gameObject);
		if (m_player_actor_female != null)
			Destroy(m_player_actor_female.gameObject);
		m_player_actor_male = m_player_actor_female = m_player_actor_select = null;
		mIsIdle = false;
	}

	public void ShowSaveAvatarMsgBox(UserCardWardrobe.OnLeaveWardrobeDelegate callback)
	{
		// The parameterless callback is wrapped into the static slot because the confirm handler
		// is static; the cancel path leaves the slot as it is.
		sCachedBtnCallback = delegate(object p) { callback(); };
		MessageBox.Alert("", "搭配还没有保存, 确定离开吗?", OnStaticDialogClose, null, OnDialogCancel, null);
	}

	private void OnClickClose()
	{
		// Confirmation is asked only while the wardrobe page is open.
		if (isChangeCloth)
			ShowSaveAvatarMsgBox(CloseUserCard);
		else
			CloseUserCard();
	}

	private void CloseUserCard()
	{
		Destroy3DPlayer();
		mLobbyMain.GoBackToPrevUI();
	}

	/// <summary>
	/// Runs before a state switch; the actors are destroyed before the switch is allowed to
	/// continue.
	/// </summary>
	private void ReadyToSwitchCallback(MainStateManagerImpl.OpType opType, MainStateManagerImpl.SwitchOpFinishDelegate callback)
	{
		Destroy3DPlayer();
		callback();
	}

	public void UnregisterChat()
	{
		// Destroys every child of the chat panel, including the rows added by OnSucGetNewMsg.
		foreach (Transform row in NGUITools.GetChildren(mChat.transform))
			Destroy(row.gameObject);
	}

	/// <summary>
	/// A failed reply is ignored silently, and the current page stays because SelectData is not
	/// called.
	/// </summary>
	private void OnGetUserInfoCallBack(int ret, ReplyCardInfoResult user_info)
	{
		// 关系变了之后刷新页签, 不重建角色
		if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			return;
		UserInfoData data = new UserInfoData(user_info);
		SetSingleCard(data);
		setCoupleInfo(data);
		SetTagsVisible();
	}

	private void LoadHeadImageCallback(bool suc, Texture tex, object param)
	{
		// On a failed load the default texture set by SetUserInfo stays in place.
		if (suc)
			mPlayerImg.mainTexture = tex;
	}

	public void OnSelectData()
	{
		// Re-fetches from the server rather than only switching pages; the page switch happens in
		// Init through SelectData.
		Refresh(mPlayerID);
	}

	public void SelectInviteFourCouples()
	{
		setTabState(TabType.Type_SelectFourCouples, true);
		// Both couple invites pass 3 as the dialog parameter, which OnInviteCouples casts to int
		// and sends as the contact type.
		MessageBox.Alert("", "邀请TA成为同性情侣?", Gaylove, 3, OnInviteCouplesCancel, null);
	}

	public void SelectInvitecoCouples()
	{
		setTabState(TabType.Type_SelectCouples, true);
		MessageBox.Alert("", "邀请TA成为情侣?", OnInviteCouples, 3, OnInviteCouplesCancel, null);
	}

	private void Gaylove(object param)
	{
		OnInviteCouples(param);
	}

	private void HideSelectTab()
	{
		// Clears the highlight of every TabType row.
		foreach (TabType type in System.Enum.GetValues(typeof(TabType)))
			setTabState(type, false);
	}

	private void RefreshTab()
	{
		// Re-fetches the card and updates only the tabs and the couple info, through
		// OnGetUserInfoCallBack.
		CallCenter.Instance.GetModule<INewUserCard>().GetUserInfoFromServer(mPlayerID, OnGetUserInfoCallBack);
	}

	private void OnInviteCouplesCancel(object param)
	{
		HideSelectTab();
	}

	private void OnInviteCouples(object param)
	{
		// param must be a boxed int; only the error code of the reply is used.
		CallCenter.Instance.GetModule<IMessageWindow>().AddFriendRequest(mPlayerID, "", (res, err, settingAmount, usedAmount, peer, type) => OnAddCouplesRequestCallback(err), (int)param);
	}

	private void OnAddCouplesRequestCallback(int nRet)
	{
		HideSelectTab();
		// On success the tabs refresh only after the user closes the notice.
		if (nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			MessageBox.Alert("", "情侣邀请已发出", SuccessAddCouples, null);
		else
			MessageBox.Alert("", "邀请失败 (" + nRet + ")");
	}

	public void SuccessAddCouples(object param)
	{
		RefreshTab();
	}

	public void SelectRemoveCounples()
	{
		setTabState(TabType.Type_SelectRemoveCouples, true);
		MessageBox.Alert("", "确定与TA解除情侣关系吗?", OnRemoveCouples, null, OnRemoveCouplesCancel, null);
	}

	private void OnRemoveCouples(object param)
	{
		// Contact type 3 removes the couple relation; deleting a friend passes 1.
		CallCenter.Instance.GetModule<IMessageWindow>().DelFriend(mPlayerID, (res, err, peer) => RemoveCouplesCallback(err, peer), 3);
	}

	private void OnRemoveCouplesCancel(object param)
	{
		HideSelectTab();
	}

	private void RemoveCouplesCallback(int nRet, long peer_accid)
	{
		HideSelectTab();
		// Whatever the result, closing the notice refreshes the tabs.
		MessageBox.Alert("", nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? "已解除情侣关系" : "解除失败 (" + nRet + ")", OnDialogResult, null);
	}

	public void SelectInvitePartner()
	{
		setTabState(TabType.Type_SelectPartner, true);
		MessageBox.Alert("", "向TA求婚?", OnInvitePartner, null, OnInvitePartnerCancel, null);
	}

	public void OnInvitePartner(object param)
	{
		CallCenter.Instance.GetModule<ILover>().RequestMarriage(mPlayerID, "", OnAddPartneRequestCallback, null);
	}

	/// <summary>
	/// Call failures and server errors are reported separately; on success, confirming the notice
	/// calls Refresh for a full rebuild.
	/// </summary>
	private void OnAddPartneRequestCallback(CallCenter.ResultType res, int nRet, long session_id, object param)
	{
		HideSelectTab();
		if (res != CallCenter.ResultType.SUCCEED)
			UIHelper.AlertCallResult(res);
		else if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			MessageBox.Alert("", "求婚失败 (" + nRet + ")");
		else
			MessageBox.Alert("", "求婚已发出", SureDealWith, session_id, CancelSureDealWith, null);
	}

	public void CancelSureDealWith(object param)
	{
		HideSelectTab();
	}

	public void SureDealWith(object param)
	{
		Refresh(mPlayerID);
	}

	public void OnInvitePartnerCancel(object param)
	{
		HideSelectTab();
	}

	public void SelectRemovePartner()
	{
		setTabState(TabType.Type_SelectRemovePartner, true);
		MessageBox.Alert("", "确定与TA解除伴侣关系吗?", OnRemovemPartner, null, OnRemovemPartnerCancel, null);
	}

	public void OnRemovemPartnerCancel(object param)
	{
		HideSelectTab();
	}

	public void OnRemovemPartner(object param)
	{
		// Unlike the other relationship requests, this one sends no player id.
		CallCenter.Instance.GetModule<ILover>().RequestDivorce(RemovePartnerCallback, null);
	}

	private void RemovePartnerCallback(CallCenter.ResultType res, int nRet, object param)
	{
		HideSelectTab();
		if (res != CallCenter.ResultType.SUCCEED)
			UIHelper.AlertCallResult(res);
		else
			MessageBox.Alert("", nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? "已解除伴侣关系" : "解除失败 (" + nRet + ")", OnDialogResult, null);
	}

	public void SelectWedding()
	{
		setTabState(TabType.Type_SelectWedding, true);
		MessageBox.Alert("", "现在举办婚礼吗?", OnSureWedding, null, OnDialogCancel, null);
	}

	/// <summary>
	/// Reads CardInfoReply from the card module rather than mCardData, and writes the same id into
	/// both the lover and the wedding modules.
	/// </summary>
	public void setSessionID()
	{
		// 婚礼会话来自名片资料
		long session = CallCenter.Instance.GetModule<INewUserCard>().CardInfoReply.cardInfo.marriage_session_id;
		CallCenter.Instance.GetModule<ILover>().SessionId = session;
		CallCenter.Instance.GetModule<IWedding>().SessionID = session;
	}

	public void CancleWedding()
	{
		setTabState(TabType.Type_SelectCancleWedding, true);
		MessageBox.Alert("", "确定取消婚礼吗?", OnSureCancleWedding, null, OnCancleWeddingCancel, null);
	}

	private void OnSureCancleWedding(object param)
	{
		setSessionID();
		ILover lover = CallCenter.Instance.GetModule<ILover>();
		// setSessionID runs first so that lover.SessionId holds the card's session.
		lover.CancelWedding(lover.SessionId, OnRequestCancleWeddingCallback, null);
	}

	public void OnRequestCancleWeddingCallback(CallCenter.ResultType res, int nRet, object param)
	{
		HideSelectTab();
		if (res != CallCenter.ResultType.SUCCEED)
			UIHelper.AlertCallResult(res);
		else
			MessageBox.Alert("", nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? "婚礼已取消" : "取消失败 (" + nRet + ")", OnDialogResult, null);
	}

	private void OnCancleWeddingCancel(object param)
	{
		HideSelectTab();
	}

	public void SelectData()
	{
		ShowTag(UserCardTagState.Data);
	}

	public void OnSelectGift()
	{
		SelectGift();
	}

	private void SelectGift()
	{
		// The page is shown before the request, and OnGetUserGiftsInfo fills it in when the reply
		// arrives.
		ShowTag(UserCardTagState.Gift);
		CallCenter.Instance.GetModule<INewUserCard>().GetUserGiftsInfoFromServer(mPlayerID, OnGetUserGiftsInfo);
	}

	private void OnGetUserGiftsInfo(int ret, ReplyQuerryGiftsInfo user_gift_info)
	{
		if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
		{
			MessageBox.Alert("", "获取礼物失败 (" + ret + ")");
			return;
		}
		// 收到的在前, 送出的在后, 每条是对方的名字 (空列表不在消息里)
		foreach (Transform row in NGUITools.GetChildren(mGift.transform))
			Destroy(row.gameObject);
		// Old rows were destroyed above, so reloading after a gift is sent (OnDialogParam) does
		// not duplicate names.
		List<GiftItemInfo> gifts = new List<GiftItemInfo>();
		if (user_gift_info.gifts_recved_list != null)
			gifts.AddRange(user_gift_info.gifts_recved_list);
		if (user_gift_info.gifts_sended_list != null)
			gifts.AddRange(user_gift_info.gifts_sended_list);
		foreach (GiftItemInfo gift in gifts)
			NGUITools.AddWidget<UILabel>(mGift).text = gift.player_name;
	}

	public void OnSelectCloth()
	{
		ShowTag(UserCardTagState.Wardrobe);
		// Set after ShowTag because ShowTag clears it.
		isChangeCloth = true;
	}

	public void OnSelectChat()
	{
		ShowTag(UserCardTagState.Chat);
		CallCenter.Instance.GetModule<INewUserCard>().GetNewChatMsgInfoList(mPlayerID, OnSucGetNewMsg);
	}

	/// <summary>
	/// Rows are appended without clearing; the received ids are confirmed in one call, and only
	/// when at least one message arrived.
	/// </summary>
	private void OnSucGetNewMsg(List<ChatMessage> chatMsgs)
	{
		if (chatMsgs == null)
			return;
		List<long> ids = new List<long>();
		foreach (ChatMessage msg in chatMsgs)
		{
			NGUITools.AddWidget<UILabel>(mChat.gameObject).text = msg.text;
			ids.Add(msg.msg_id);
		}
		if (ids.Count > 0)
			CallCenter.Instance.GetModule<INewUserCard>().SendChatConfirmMsg(ids);
	}

	/// <summary>
	/// Highlights the add-friend button, then asks for the contact limits before any dialog is
	/// shown.
	/// </summary>
	public void OnSelectMakeFriends()
	{
		mSprAddFriendSelect.SetActive(true);
		mLbAddFriendNormal.SetActive(false);
		mLbAddFriendSelect.SetActive(true);
		CallCenter.Instance.GetModule<IMessageWindow>().PreAddFriendRequest(OnPreAddFriendRequestCallback);
	}

	/// <summary>
	/// Capacity is contact_num_default plus the number of purchases times contact_num_buy_num.
	/// Example: default 50 and 2 purchases of 10 give 70; at 70 contacts the buy dialog shows, at
	/// 69 the friend-or-follow choice does.
	/// </summary>
	private void OnPreAddFriendRequestCallback(int nRet, ContactConfig contact_conf, int contact_num, int contact_num_buy)
	{
		if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
		{
			HideSelectAddFriend();
			MessageBox.Alert("", "添加好友失败 (" + nRet + ")");
		}
		else if (contact_num >= contact_conf.contact_num_default + contact_num_buy * contact_conf.contact_num_buy_num)
			MessageBox.Alert("", "好友已满, 花" + contact_conf.contact_num_buy_price + "钻石增加" + contact_conf.contact_num_buy_num + "个位置?", OnBuyNum, null, OnAddFriendCancel, null);
		else
			MessageBox.Alert("", "加TA为好友, 还是关注TA?", "好友", OnAddFriendOK, null, "关注", OnDialogRequest, null, OnAddFriendCancel, null);
	}

	private void OnAddFriendOK(object param)
	{
		// The friend choice sends contact type 1; the follow choice in OnDialogRequest sends 2.
		SwitchFriendContactType(1);
	}

	private void OnAddFriendCancel(object param)
	{
		HideSelectAddFriend();
	}

	private void OnRefreshAddFriendTab()
	{
		HideSelectAddFriend();
		RefreshTab();
	}

	private void HideSelectAddFriend()
	{
		mSprAddFriendSelect.SetActive(false);
		mLbAddFriendNormal.SetActive(true);
		mLbAddFriendSelect.SetActive(false);
	}

	private void OnBuyNum(object param)
	{
		// Only the error code of the purchase result is passed on.
		CallCenter.Instance.GetModule<IMessageWindow>().BuyContactNum((result, type, max) => OnBuyContactNum(result.errorCode));
	}

	private void OnSwitchPropResult(CallCenter.ResultType result, int errorCode)
	{
		// Reports only failures of the switch to the purchase state.
		if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			UIHelper.AlertSwitchError(null, result, errorCode);
	}

	/// <summary>
	/// On success the add-friend flow restarts and checks the capacity again with the new slot
	/// count; too few diamonds offers a switch to the purchase state.
	/// </summary>
	private void OnBuyContactNum(int nRet)
	{
		HideSelectAddFriend();
		if (nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			OnSelectMakeFriends();
		else if (nRet == (int)MOBILE_SERVER_RESULT.MOBILE_ERROR_NOT_ENOUGH_DIAMOND)
			MessageBox.Alert("", "钻石不足, 去购买吗?", OnBuyNumConfirm, null, OnDialogCancel, null);
		else
			MessageBox.Alert("", "购买失败 (" + nRet + ")");
	}

	/// <summary>
	/// When the switch succeeds, the actors are released.
	/// </summary>
	private void OnSwitchResult(CallCenter.ResultType result, int errorCode)
	{
		if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			UIHelper.AlertSwitchError(null, result, errorCode);
		else
			Destroy3DPlayer();
	}

	/// <summary>
	/// Highlights delete-friend and asks for confirmation; both outcomes clear the highlight.
	/// </summary>
	public void OnSelectDelFriend()
	{
		mSprDelFriendSelect.SetActive(true);
		mLbDelFriendNormal.SetActive(false);
		mLbDelFriendSelect.SetActive(true);
		MessageBox.Alert("", "确定与TA解除好友关系吗?", OnDelFriend, null, OnDelFriendCancel, null);
	}

	private void HideSelectDelFriend()
	{
		mSprDelFriendSelect.SetActive(false);
		mLbDelFriendNormal.SetActive(true);
		mLbDelFriendSelect.SetActive(false);
	}

	private void OnRefreshDelFriendTab()
	{
		HideSelectDelFriend();
		RefreshTab();
	}

	private void OnDelFriendCancel(object param)
	{
		HideSelectDelFriend();
	}

	private void OnDelFriend(object param)
	{
		CallCenter.Instance.GetModule<IMessageWindow>().DelFriend(mPlayerID, (res, err, peer) => OnDelFriendCallback(err, peer), 1);
	}

	/// <summary>
	/// On success the local chat record with the peer is deleted and the tabs are re-fetched before
	/// the notice; closing the notice may then close the card.
	/// </summary>
	private void OnDelFriendCallback(int nRet, long peer_accid)
	{
		HideSelectDelFriend();
		if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
		{
			MessageBox.Alert("", "删除好友失败 (" + nRet + ")");
			return;
		}
		OnRefreshDelFriend(peer_accid);
		MessageBox.Alert("", "已解除好友关系", OnRemovemFriend, peer_accid);
	}

	private void OnRefreshDelFriend(long peer_accid)
	{
		DelChatRecord(peer_accid);
		OnRefreshDelFriendTab();
	}

	public void OnRemovemFriend(object param)
	{
		// 从聊天进来的, 删了好友就回去
		if (IsEnterByChat)
			CloseUserCard();
	}

	private void DelChatRecord(long peer_accid)
	{
		// Deletes the record between the local account and the peer; no completion callback is
		// given.
		CallCenter.Instance.MPDeleteChatRecord(DataManager.Instance.CharInfo.accid, peer_accid, null);
	}

	/// <summary>
	/// The actor needs at least one action because the modulo divides by the count; with 3 actions
	/// and index 2 the next index is 0, and starting from 0 the first rotation plays index 1.
	/// </summary>
	public void ChangeActorActions(TianTianActor actor)
	{
		CharacterAction[] actions = actor.mData.Actions;
		mActionIdx = (mActionIdx + 1) % actions.Length;
		actor.PlayAction(actions[mActionIdx].Name, 0);
		mLastDoActionTm = Time.time;
	}

	private void OnClickShowOff()
	{
		// The button stays disabled while sharing; ShareSrc re-enables it through
		// DisableBtnCallback.
		SetActorBtnEnabled(false);
		ShareBoxSrc.Show(ShareOneCallBack, null, ShareCircleCallBack, null);
	}

	private void ShareOneCallBack(object param)
	{
		ShareCardPhoto(ShareSrc.ShareTo.Friend);
	}

	private void ShareCircleCallBack(object param)
	{
		ShareCardPhoto(ShareSrc.ShareTo.Circle);
	}

	// 名片拍照分享, 情侣提示也藏起
	private void ShareCardPhoto(ShareSrc.ShareTo to)
	{
		// The component is added on first use and reused afterwards.
		ShareSrc share = gameObject.GetMissingComponent<ShareSrc>();
		// mBtnsToHide is a persistent field reused by every share, so the tip is added to it only
		// once.
		AddLoverTipsToHide(mBtnsToHide);
		share.InitSharePhoto(mCameras, mBtnsToHide);
		share.SetDisableBtnCallback(DisableBtnCallback);
		// The before and after callbacks hide the button only for the capture.
		share.SharePhoto(to, ShareSrc.ShareTag.TAG_CARD.ToString(), ShareSrc.ShareContent.UserInfo, BeforeTakePhotoCall, AfterTakePhotoCall);
	}

	private void AddLoverTipsToHide(List<Transform> btnsToHide)
	{
		if (!btnsToHide.Contains(mPartenTips.transform))
			btnsToHide.Add(mPartenTips.transform);
	}

	private void DisableBtnCallback()
	{
		this.SetActorBtnEnabled(true);
	}

	private void SetActorBtnEnabled(bool bEnable)
	{
		mBtnActor.GetMissingComponent<UIImageButton>().enabled = bEnable;
	}

	private void BeforeTakePhotoCall()
	{
		mBtnActor.SetActive(false);
	}

	private void AfterTakePhotoCall()
	{
		mBtnActor.SetActive(true);
	}

	private void OnClickSendGift()
	{
		// Sending is refused on an error, when can_send is 0 or when no gift is listed; otherwise
		// the first gift is offered and passed to OnDialogConfirm as the dialog parameter.
		CallCenter.Instance.GetModule<INewUserCard>().GetGiftsStoreDataFromServer(mPlayerID, delegate(int ret, ReplyQuerryGiftsStoreData store)
		{
			if (ret != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS || store.can_send == 0 || store.gifts_data_list.Count == 0)
				MessageBox.Alert("", "现在不能给TA送礼");
			else
				MessageBox.Alert("", "送TA一个" + store.gifts_data_list[0].name + "?", OnDialogConfirm, store.gifts_data_list[0], OnDialogCancel, null);
		});
	}

	public void OnClickChallengeHim()
	{
		challengeHim = true;
		// Fetches the challenge list; if today's tries are used up it offers to buy more,
		// otherwise it opens the list window.
		CallCenter.Instance.GetModule<INewUserCard>().RequestChallList(mPlayerID, OnGetChallList, null);
	}

	private void OnClickContinueChallenge(object o)
	{
		CallCenter.Instance.GetModule<INewUserCard>().RequestBuyChallengeCount(OnGetBuyChallengeCountCallback, null);
	}

	/// <summary>
	/// On success, closing the notice opens the challenge list.
	/// </summary>
	private void OnGetBuyChallengeCountCallback(CallCenter.ResultType res, int errorCode)
	{
		if (res != CallCenter.ResultType.SUCCEED)
			UIHelper.AlertCallResult(res);
		else if (errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			MessageBox.Alert("", "金币不足, 不能增加挑战次数");
		else
			MessageBox.Alert("", "挑战次数已增加", OnDialogProceed, null);
	}

	private void OnGetChallList(CallCenter.ResultType res, int errorCode, List<UserCardChallengeInfo> list, bool expired, int max_times, int gold_to_expand, object param)
	{
		if (res != CallCenter.ResultType.SUCCEED)
			UIHelper.AlertCallResult(res);
		else if (errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
			MessageBox.Alert("", "获取挑战列表失败 (" + errorCode + ")");
		else if (expired)
			MessageBox.Alert("", "今天挑战TA的" + max_times + "次已用完, 花" + gold_to_expand + "金币继续挑战?", OnClickContinueChallenge, null, OnDialogCancel, null);
		else
			EnterChallengeList();
	}

	private void EnterChallengeList()
	{
		// 挑战列表窗口读取模块里的列表
		DestroyChallWindow();
		// Loaded from Resources on each call and parented under this panel.
		ChallengeGuyWindow = NGUITools.AddChild(gameObject, (GameObject)Resources.Load("UI/UserCard/ChallengeGuyWindow"));
	}

	public void closeTips()
	{
		mPartenTips.gameObject.SetActive(false);
	}

	private void SwitchFriendContactType(int _contactType)
	{
		// 1 好友, 2 偶像
		CallCenter.Instance.GetModule<IMessageWindow>().AddFriendRequest(mPlayerID, "", delegate(CallCenter.ResultType res, int err, int settingAmount, int usedAmount, long peer, int type)
		{
			// Either way the add-friend highlight is cleared and the tabs are re-fetched once the
			// notice is queued.
			MessageBox.Alert("", err == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? "请求已发出" : "添加好友失败 (" + err + ")");
			OnRefreshAddFriendTab();
		}, _contactType);
	}

	/// <summary>
	/// Example: Gift (2) maps to 0, so Background is hidden; Data (0) sets a height of 720.
	/// </summary>
	private void SetRightTabBackground(int num)
	{
		Background.gameObject.SetActive(mBackgroundLength[num] > 0);
		Background.height = mBackgroundLength[num];
	}

	/// <summary>
	/// With 3 tabs shown, splitters 0 and 1 appear; with 0 or 1 tabs, none do.
	/// </summary>
	private void SetSplitterVisible(int num)
	{
		// num 个页签之间的分隔线
		for (int i = 0; i < Splitters.Length; i++)
			Splitters[i].SetActive(i < num - 1);
	}

	// 左边四页: 只显示选中的一页, 炫耀按钮只在自己名片的资料页
	private void ShowTag(UserCardTagState tag)
	{
		mData.SetActive(tag == UserCardTagState.Data);
		mCloth.SetActive(tag == UserCardTagState.Wardrobe);
		mGift.SetActive(tag == UserCardTagState.Gift);
		mChat.gameObject.SetActive(tag == UserCardTagState.Chat);
		mSprDataBtnSelect.SetActive(tag == UserCardTagState.Data);
		mLbDataBtnSelect.SetActive(tag == UserCardTagState.Data);
		mLbDataBtnNormal.SetActive(tag != UserCardTagState.Data);
		mSprClothBtnSelect.SetActive(tag == UserCardTagState.Wardrobe);
		mLbClothBtnSelect.SetActive(tag == UserCardTagState.Wardrobe);
		mLbClothBtnNormal.SetActive(tag != UserCardTagState.Wardrobe);
		mSprGiftBtnSelect.SetActive(tag == UserCardTagState.Gift);
		mLbGiftBtnSelect.SetActive(tag == UserCardTagState.Gift);
		mLbGiftBtnNormal.SetActive(tag != UserCardTagState.Gift);
		mSprChatBtnSelect.SetActive(tag == UserCardTagState.Chat);
		// Every page change clears the unsaved-outfit flag, so leaving the wardrobe by tab also
		// drops the close confirmation.
		isChangeCloth = false;
		ActorChangingCloth.SetActive(tag == UserCardTagState.Wardrobe);
		SetBtnActorMode(tag == UserCardTagState.Data && mPlayerID == DataManager.Instance.CharInfo.accid, Btn_Mode.Mode_ShowOff);
		SetRightTabBackground((int)tag);
	}

	/// <summary>
	/// o is the GiftItemData passed by OnClickSendGift; after the result notice, OnDialogParam
	/// reloads the gift page.
	/// </summary>
	private void OnDialogConfirm(object o)
	{
		// 确认送礼
		CallCenter.Instance.GetModule<INewUserCard>().SendGift(mPlayerID, ((GiftItemData)o).id, delegate(int ret, ReplySendGift reply)
		{
			MessageBox.Alert("", ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS ? "送礼成功" : "送礼失败 (" + ret + ")", OnDialogParam, null);
		});
	}

	private void OnDialogParam(object par)
	{
		SelectGift();
	}

	/// <summary>
	/// Cancel handler shared by several dialogs: it clears the tab highlights and the challenge
	/// flag, but not the add-friend or delete-friend highlights.
	/// </summary>
	private void OnDialogCancel(object param)
	{
		HideSelectTab();
		challengeHim = false;
	}

	private void OnBuyNumConfirm(object param)
	{
		SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyProp, OnSwitchPropResult);
	}

	/// <summary>
	/// The slot is cleared before the call, so a callback that opens another save prompt can store
	/// a new one without it being wiped.
	/// </summary>
	private static void OnStaticDialogClose(object par)
	{
		BtnClickCallBack callback = sCachedBtnCallback;
		sCachedBtnCallback = null;
		if (callback != null)
			callback(par);
	}

	private void OnDialogRequest(object param)
	{
		SwitchFriendContactType(2);
	}

	private void OnDialogResult(object o)
	{
		RefreshTab();
	}

	private void OnDialogProceed(object p)
	{
		EnterChallengeList();
	}
}
