/*
 * Rank screen with friend and global tabs on top and six rank types on the side. Any tab or type
 * change resets the saved selection and scroll, hides every sub-panel and requests that rank from
 * IRank. A successful reply, accepted only while the screen is open, shows the list in its
 * sub-panel and fills the left panel from the requested row. The left panel asks IRank for the
 * avatar of one player or of a couple. The avatar reply applies only if that row is still
 * mCurRankData, and then fills the labels and head images and dresses a male or female 3D actor.
 * Update cycles that actor's actions every 5 seconds, and dragging rotates it.
 */
using Common.Plugins;
using System;
using System.Collections.Generic;
using UnityEngine;

public class RankMainWindow : MonoBehaviour {

	// 周挑战排行的请求参数和取回的数据
	public class WeekRankData
	{
		public int AddSum;
		public int RewardType;
		public List<UnifiedRankData> mRankDatas;
		public int mRequestedAvatarIndex;
		public AvatarInfo mRequestedAvatarInfo;
		public float mScrollBarValue;
		public AvatarInfo mWomanAvatarInfo;
	}

	/// <summary>
	/// The window's component instance replaces this placeholder in Awake.
	/// </summary>
	public static RankMainWindow Instance = new RankMainWindow();	// 窗口建立前, 切换命令先把周挑战榜存在这里
	public int nIndex;
	public WeekRankData mWeekRankData = new WeekRankData();

	/// <summary>
	/// Takes over the week rank data stored on the placeholder, then makes this component the
	/// Instance; swapping the two lines would lose that data.
	/// </summary>
	void Awake()
	{
		mWeekRankData = Instance.mWeekRankData;
		Instance = this;
	}

	public UIToggle[] topToggleTags;
    public UISprite menuTop0SelectSpr;
    public UILabel menuTop0SelectLabel;
	public UISprite menuTop1SelectSpr;
	public UILabel menuTop1SelectLabel;
	
	public UIToggle[] toggleTags;
	
	//排行榜
	public UISprite menu0SelectSpr;
	public UILabel menu0NormalLabel;
	public UILabel menu0SelectLabel;
	
	//正统伦理
	public UISprite menu1SelectSpr;
	public UILabel menu1NormalLabel;
	public UILabel menu1SelectLabel;
	
	
	//萌度
	public UISprite menu3SelectSpr;
	public UILabel menu3NormalLabel;
	public UILabel menu3SelectLabel;
	
	
	//人气
	public UISprite menu2SelectSpr;
	public UILabel menu2NormalLabel;
	public UILabel menu2SelectLabel;
	
	//土豪
	public UISprite menu5SelectSpr;
	public UILabel menu5NormalLabel;
	public UILabel menu5SelectLabel;
	
	
	//勋偃
	public UISprite menu4SelectSpr;
	public UILabel menu4NormalLabel;
	public UILabel menu4SelectLabel;
	
	public GameObject mLeftWindow;
	public GameObject mCenterWindow;
	public GameObject mLeftWindowPalyerInfo;
	public GameObject mLeftWindowPartnerInfo;

    public GameObject mRank;
	public UILabel mRankEmpty;
	public UISprite clothRank;
	public UISprite clothRankStar;
	public UILabel clothRankSum;
	
	public UITexture headImage;
	public UISprite defaultHeadSp;
	public UILabel userName;
	public UILabel userLevel;
	public UISprite loverOrCouple;
	
	public UILabel mManName;
	public UILabel mWomanName;
	public UILabel mPartnerLevel;
	public UILabel mPartnerLevelFont;
	public UITexture mManHeadImage;
	public UISprite mMandefaultHeadSp;
	public UITexture mWomanHeadImage;
	public UISprite mWomandefaultHeadSp;
	
	private Camera playerCameraPos;
	public Camera playerLoverCameraPos;
	public GameObject playerDragRect;
	
	public LoverActorManager aActorManager;
	TianTianActor m_player_actor_female;
	TianTianActor m_player_actor_male;
	TianTianActor m_player_actor_select;
	
	//排行榜
	public enum ToggleRankState {
		TRS_0 = 0,
		TRS_1 = 1,
		TRS_2 = 2,
		TRS_3 = 3,
		TRS_4 = 4,
		TRS_5 = 5
	}
	//排行榜界面的子菜单
	public enum ToggleRankSubState {
		TRSS_0 = 0,
		TRSS_1 = 1
	}
	
	/// <summary>
	/// Index into the selected actor's action list, advanced cyclically.
	/// </summary>
	int mActionIdx = 0;
	bool mIsIdle = false;
	float mLastDoActionTm = 0.0f;
	/// <summary>
	/// Row shown in the left panel; avatar replies for any other row are dropped.
	/// </summary>
	UnifiedRankData mCurRankData = null;

    private LobbyMain mMain;
    private CommonTopBar mTopBar;
	private GameObject mWeekChallenge;
	private GameObject mRenQi;
	private GameObject mTuHao;
	private GameObject mMeiLi;
	private GameObject mXunYan;
	private GameObject mLover;

    /// <summary>
    /// Creates the six rank sub-panels under the center window and wires their click handlers; the
    /// charm panel gets none. It then hides all the panels, creates male (0) and female (1) preview
    /// actors under the left window, and finally shows the stored week rank without a request.
    /// </summary>
    public void OnEnterUI(PanelPrefabComplexParamLoader loader) {
		mMain = loader.uiRoot;
		// Set before anything is shown, so that rank replies are accepted from now on.
		is_on_enter = true;
		mWeekChallenge = NGUITools.AddChild(mCenterWindow, (GameObject)Resources.Load("UI/RankSheet/RankWeekChallenge"));
		mRenQi = NGUITools.AddChild(mCenterWindow, (GameObject)Resources.Load("UI/RankSheet/RankRenQi"));
		mTuHao = NGUITools.AddChild(mCenterWindow, (GameObject)Resources.Load("UI/RankSheet/RankTuHao"));
		mMeiLi = NGUITools.AddChild(mCenterWindow, (GameObject)Resources.Load("UI/RankSheet/RankMeiLi"));
		mXunYan = NGUITools.AddChild(mCenterWindow, (GameObject)Resources.Load("UI/RankSheet/RankXunYan"));
		mLover = NGUITools.AddChild(mCenterWindow, (GameObject)Resources.Load("UI/RankSheet/RankLover"));
		mWeekChallenge.GetComponent<RankWeekChallenge>().onClickRankWeekChallengeItem = OnClickItem;
		mRenQi.GetComponent<RankRenQi>().onCliclkRenQiItem = OnClickItem;
		mTuHao.GetComponent<RankTuHao>().onClickRankTuHaoItem = OnClickItem;
		mXunYan.GetComponent<RankXunYan>().onClickRankXunYanItem = OnClickItem;
		mLover.GetComponent<RankLover>().onCliclkLoverItem = OnClickItem;
		HideAllSubWindow();
		// 左边预览的男女 3D 角色, 取回选中玩家的形象后换装
		m_player_actor_male = ResourceManager.Instance.LoadActorFromChachType(default(UnitType), 0, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
		m_player_actor_female = ResourceManager.Instance.LoadActorFromChachType(default(UnitType), 1, EntityType.ENTITY_TYPE_LOCALPLAYER, ActorCacheType.ACTOR_UI);
		m_player_actor_male.transform.parent = mLeftWindow.transform;
		m_player_actor_female.transform.parent = mLeftWindow.transform;
		// 切换时已取回的周挑战榜
		WeekRankData weekRank = mWeekRankData;
		// A null stored list becomes empty; then index 0 is not below a count of 0, so the left
		// panel shows the empty label instead.
		ShowRank(OnWeekChallengeRankGetCallback, (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS, weekRank.mScrollBarValue, weekRank.mRequestedAvatarIndex, weekRank.mRankDatas ?? new List<UnifiedRankData>());
    }

    /// <summary>
    /// Clearing the flag makes late rank replies be ignored; both actors are destroyed and have to
    /// be created again in OnEnterUI.
    /// </summary>
    public void OnLeaveUI(){
		is_on_enter = false;
		Destroy3DPlayer();
	}

    //返回。
    public void OnClickBackButton() {
		mMain.GoBackToPrevUI();
    }
	
	/// <summary>
	/// Hides the player panel and, unless show_empty is false, shows the empty-rank label in its
	/// place.
	/// </summary>
	void HideLeftWindow(bool show_empty = true){
		mLeftWindow.gameObject.SetActive(false);
		if(show_empty){
			mRankEmpty.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// The stored index and scroll go out with the next GetNewRank request; every tab and type
	/// switch in this class resets them to 0 first.
	/// </summary>
	public void OnClickItem(UnifiedRankData unified_rank_data,
	                        int cur_select_index,
	                        float scroll_bar_value)
    {
		currentRankSelectIndex = cur_select_index;
		currentScrollBarValue = scroll_bar_value;
		ShowPlayerInfo(unified_rank_data);
	}
	/// <summary>
	/// Partner of the couple shown last.
	/// </summary>
	long mPartnerID = 0;
	void GetSpecifiedLoverInfoCallBack(int nRet, 
	                                   AvatarInfo male_avatar, AvatarInfo female_avatar,
	                                   UnifiedRankData unified_rank_data)
    {
		// Drops failed replies and replies for a row the user has since left.
		if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS || unified_rank_data != mCurRankData)
			return;
		mPartnerID = unified_rank_data.lPartnerID;
		setLoverInfo(unified_rank_data);
		// Each ChangeActor call picks its actor by the avatar's sex, so the actor set by the
		// second call is the one that stays selected. Both actors are visible because a couple
		// passes 0 to SetActorVisibleByGender.
		ChangeActor(male_avatar, unified_rank_data.lPlayerID);
		ChangeActor(female_avatar, mPartnerID);
	}
	
	void setLoverInfo(UnifiedRankData unified_rank_data){
		Debug.Log(" ---------------> unified_rank_data.nName = "+unified_rank_data.sName);
		Debug.Log(" ---------------> unified_rank_data.sPartnerName = "+unified_rank_data.sPartnerName);
		// Sheet type 1 uses the single-player layout; any other value uses the couple layout.
		if(unified_rank_data.activity_sheet_type == 1){
			userName.TrySetComponentText(unified_rank_data.sName);
			userLevel.TrySetComponentText(unified_rank_data.nLevel.ToString());
			// For example, rank 7 gives 第7名.
			clothRankSum.TrySetComponentText("第"+unified_rank_data.nRank.ToString()+"名");
            OnHeadImageLoaded(false, null, null);// 清空一下头像图片
			headImage.LoadImage(unified_rank_data.sAvatar,OnHeadImageLoaded,null);
			userName.TrySetComponentText(unified_rank_data.sName);
		}else{
			mManName.TrySetComponentText(unified_rank_data.sName);
			mPartnerLevel.gameObject.SetActive(true);
			mPartnerLevelFont.TrySetComponentText("等级："+unified_rank_data.nLevel.ToString());
			mWomanName.TrySetComponentText(unified_rank_data.sPartnerName);
            setManHeadImageLoaded(false, null, null);// 清空一下头像图片
			mManHeadImage.LoadImage(unified_rank_data.sAvatar,setManHeadImageLoaded,null);
            setWomanHeadImageLoaded(false, null, null);// 清空一下头像图片
			mWomanHeadImage.LoadImage(unified_rank_data.sPartnerAvatar,setWomanHeadImageLoaded,null);
		}
	}

    /// <summary>
    /// Only toggles the default head: shown when the load failed, hidden when it worked.
    /// </summary>
    void setManHeadImageLoaded(bool sucess, Texture tex, System.Object param) {
        mMandefaultHeadSp.gameObject.SetActive(!sucess);
	}

    void setWomanHeadImageLoaded(bool sucess, Texture tex, System.Object param) {
        mWomandefaultHeadSp.gameObject.SetActive(!sucess);
	}

    // 选中玩家的形象取回后, 显示他的资料和形象
    void OnPlayerAvatarInfoGetCallback(int nRet, AvatarInfo avatar, UnifiedRankData unified_rank_data) {
		// Drops failed or stale replies, so a slow answer for an earlier click cannot overwrite
		// the current row.
		if (nRet != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS || unified_rank_data != mCurRankData)
			return;
		setLoverInfo(unified_rank_data);
		ChangeActor(avatar, unified_rank_data.lPlayerID);
    }

    /// <summary>
    /// Back to the top row and the top of the scroll.
    /// </summary>
    void ClearSelectIndex(){
		currentRankSelectIndex = 0;
		currentScrollBarValue = 0f;
    }

    // 好友榜
    public void OnSelectTop0Change() {
		// Changes only the friend or global scope and keeps the current rank type.
		mSubType = RankSubTypeTag.RSTT_Friend;
		ClearSelectIndex();
		ShowRankList(mType, mSubType);
    }

    // 全国榜
    public void OnSelectTop1Change() {
		mSubType = RankSubTypeTag.RSTT_Global;
		ClearSelectIndex();
		ShowRankList(mType, mSubType);
    }

    /// <summary>
    /// Side toggles 0 to 5 select the week, popularity, spending, charm, song and lover ranks.
    /// </summary>
    public void OnSelect0Change() {
        //点击排行榜
		SelectRank(RankTypeTag.RTT_WeekChallenge);
    }

    public void OnSelect1Change() {
		SelectRank(RankTypeTag.RTT_RenQi);
    }

    public void OnSelect2Change() {
		SelectRank(RankTypeTag.RTT_TuHao);
	}

    public void OnSelect3Change() {
		SelectRank(RankTypeTag.RTT_MeiLi);
    }

    public void OnSelect4Change() {
		SelectRank(RankTypeTag.RTT_XunYan);
    }

    public void OnSelect5Change() {
		SelectRank(RankTypeTag.RTT_Lover);
    }

    /// <summary>
    /// The defaults match the week list that OnEnterUI shows first.
    /// </summary>
    RankTypeTag mType = RankTypeTag.RTT_WeekChallenge;
    RankSubTypeTag mSubType = RankSubTypeTag.RSTT_Global;

    /// <summary>
    /// Changes the rank type, keeps the scope and requests the list again from the top.
    /// </summary>
    void SelectRank(RankTypeTag type_tag) {
		mType = type_tag;
		ClearSelectIndex();
		ShowRankList(mType, mSubType);
    }

    // 向服务器要这个榜, 取回后交给 show 显示, 左边显示请求的那一行
    void RequestRank(RankType rank_type, RankSubTypeTag sub_type_tag, OnNewRankGet show) {
		// The friend flag is true only for the friend scope. A failed reply is ignored, so every
		// sub-panel stays hidden, as ShowRankList left them.
		CallCenter.Instance.GetModule<IRank>().GetNewRank(rank_type, sub_type_tag == RankSubTypeTag.RSTT_Friend, currentRankSelectIndex, currentScrollBarValue,
			delegate(int nRet, float scroll_bar_value, int requested_avatarindex, AvatarInfo requested_avatarinfo, List<UnifiedRankData> rank_datas, AvatarInfo Woman_avatarinfo) {
				if (nRet == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS && is_on_enter)
					ShowRank(show, nRet, scroll_bar_value, requested_avatarindex, rank_datas);
			});
    }

    /// <summary>
    /// The list callback receives null avatar infos; then the left panel is filled from the
    /// requested index.
    /// </summary>
    void ShowRank(OnNewRankGet show, int nRet, float scroll_bar_value, int requested_avatarindex, List<UnifiedRankData> rank_datas) {
		show(nRet, scroll_bar_value, requested_avatarindex, null, rank_datas, null);
		ShowPlayerInfo(requested_avatarindex, rank_datas);
    }

    /// <summary>
    /// 显示排行榜列表。
    /// </summary>
    /// <param name="type_tag"></param>
    /// <param name="sub_type_tag"></param>
    void ShowRankList(RankTypeTag type_tag, RankSubTypeTag sub_type_tag) {
		// Everything is hidden before the request, so only the panel of the latest successful
		// reply is shown.
		HideAllSubWindow();
		switch (type_tag) {
			case RankTypeTag.RTT_WeekChallenge: ShowWeekChallenge(sub_type_tag); break;
			case RankTypeTag.RTT_RenQi: ShowRenQi(sub_type_tag); break;
			case RankTypeTag.RTT_TuHao: ShowTuHao(sub_type_tag); break;
			case RankTypeTag.RTT_MeiLi: ShowMeiLi(sub_type_tag); break;
			case RankTypeTag.RTT_XunYan: ShowXunYan(sub_type_tag); break;
			case RankTypeTag.RTT_Lover: ShowLover(sub_type_tag); break;
		}
	}

    /// <summary>
    /// An index past the end, including 0 on an empty list, hides the player panel and shows the
    /// empty label; a negative index throws from the list indexer.
    /// </summary>
    void ShowPlayerInfo(int requested_avatarindex, List<UnifiedRankData> rank_datas) {
		if (requested_avatarindex >= rank_datas.Count) {
			HideLeftWindow();
			return;
		}
		ShowPlayerInfo(rank_datas[requested_avatarindex]);
    }

    // 左边显示这个玩家(或情侣): 先取形象, 取回后填资料
    void ShowPlayerInfo(UnifiedRankData unified_rank_data) {
		// Set first, so that the avatar replies compare against this row.
		mCurRankData = unified_rank_data;
		mLeftWindow.SetActive(true);
		mRankEmpty.gameObject.SetActive(false);
		bool single = unified_rank_data.activity_sheet_type == 1;
		mLeftWindowPalyerInfo.SetActive(single);
		mLeftWindowPartnerInfo.SetActive(!single);
		IRank rank = CallCenter.Instance.GetModule<IRank>();
		SimpleAvatarInfo player = new SimpleAvatarInfo();
		player.account_id = unified_rank_data.lPlayerID;
		if (single) {
			// A single player needs only its own avatar; a couple requests both the player's and
			// the partner's.
			rank.GetSpecifiedPlayerAvatarInfo(unified_rank_data, unified_rank_data.nSex, player, OnPlayerAvatarInfoGetCallback);
			return;
		}
		SimpleAvatarInfo partner = new SimpleAvatarInfo();
		partner.account_id = unified_rank_data.lPartnerID;
		rank.GetSpecifiedLoverAvatarInfo(unified_rank_data, player, partner, GetSpecifiedLoverInfoCallBack);
    }

    void OnHeadImageLoaded(bool sucess, Texture tex, System.Object param) {
        defaultHeadSp.gameObject.SetActive(!sucess);
	}

    private void HideAllSubWindow(){
		mWeekChallenge.SetActive(false);
		mRenQi.SetActive(false);
		mTuHao.SetActive(false);
		mMeiLi.SetActive(false);
		mXunYan.SetActive(false);
		mLover.SetActive(false);
	}

    void ShowWeekChallenge(RankSubTypeTag sub_type_tag) {
		RequestRank(RankType.RankWeek, sub_type_tag, OnWeekChallengeRankGetCallback);
    }

    void OnWeekChallengeRankGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                                    AvatarInfo requested_avatarinfo,
	                                    List<UnifiedRankData> rank_datas,
	                                    AvatarInfo Woman_avatarinfo) {

        mWeekChallenge.GetComponent<RankWeekChallenge>().ShowWindow(rank_datas, scroll_bar_value, requested_avatarindex);
    }

    void ShowRenQi(RankSubTypeTag sub_type_tag) {
		RequestRank(RankType.RankPopularity, sub_type_tag, OnNewRenQiRankGetCallback);
    }

    void OnNewRenQiRankGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                               AvatarInfo requested_avatarinfo,
	                               List<UnifiedRankData> rank_datas,
	                               AvatarInfo Woman_avatarinfo) {
		mRenQi.GetComponent<RankRenQi>().ShowWindow(rank_datas, scroll_bar_value, requested_avatarindex);
    }

    void ShowTuHao(RankSubTypeTag sub_type_tag)
    {
		RequestRank(RankType.RankConsumption, sub_type_tag, OnTuHaoGetCallback);
    }

    void OnTuHaoGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                        AvatarInfo requested_avatarinfo,
	                        List<UnifiedRankData> rank_datas,
	                        AvatarInfo Woman_avatarinfo) {
		// The rank type argument is passed as its default value.
		mTuHao.GetComponent<RankTuHao>().ShowWindow(rank_datas, default(RankTypeTag), scroll_bar_value, requested_avatarindex);
    }

    void ShowMeiLi(RankSubTypeTag sub_type_tag)
    {
		RequestRank(RankType.RankCharm, sub_type_tag, OnMeiLiGetCallback);
    }

    void OnMeiLiGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                        AvatarInfo requested_avatarinfo,
	                        List<UnifiedRankData> rank_datas,
	                        AvatarInfo Woman_avatarinfo) {
		// Only activates the charm panel; the returned list is not passed on.
		mMeiLi.GetComponent<RankMeiLi>().ShowWindow();
    }

    void ShowXunYan(RankSubTypeTag sub_type_tag)
    {
		RequestRank(RankType.RankSongTotal, sub_type_tag, OnXunYanRankGetCallback);
    }

    void OnXunYanRankGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                             AvatarInfo requested_avatarinfo,
	                             List<UnifiedRankData> rank_datas,
	                             AvatarInfo Woman_avatarinfo) {
		mXunYan.GetComponent<RankXunYan>().ShowWindow(rank_datas, scroll_bar_value, requested_avatarindex);
    }

    void ShowLover(RankSubTypeTag sub_type_tag)
    {
		RequestRank(RankType.RankLover, sub_type_tag, OnLoverRankGetCallback);
    }

    void OnLoverRankGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                            AvatarInfo requested_avatarinfo,
	                            List<UnifiedRankData> rank_datas,
	                            AvatarInfo Woman_avatarinfo) {
		mLover.GetComponent<RankLover>().ShowWindow(rank_datas, scroll_bar_value, requested_avatarindex);
    }

    // 打开选中玩家的名片
    public void OnClickPlayer() {
		// Sets the card's account id to the selected row's player before opening the card state,
		// so a row must be selected; the lobby state is pushed so the user can return.
		DataManager.Instance.UserInfo.AccountID = mCurRankData.lPlayerID;
		SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.NewUserCard, null);
    }

    // 把选中的玩家加为好友(1)或偶像(2)
    void SwitchFriendContactType(int _contactType) {
		// Sends a friend request with empty text and no callback.
		CallCenter.Instance.GetModule<IMessageWindow>().AddFriendRequest(mCurRankData.lPlayerID, "", null, _contactType);
    }

    // 选中的角色站着时隔一会儿换个动作
    void Update () {
		// Changes the action every 5 seconds, counted from the last change, while an actor is
		// shown.
		if (mIsIdle && m_player_actor_select != null && Time.time - mLastDoActionTm > 5f)
			ChangeActorActions(m_player_actor_select);
    }
    private void LateUpdate() {
		// Ticks the selected actor every frame once it exists.
		if (m_player_actor_select != null)
			m_player_actor_select.LateUpdateActor(Time.time, Time.deltaTime);
    }

    public void ChangeActorActions(TianTianActor actor) {
		CharacterAction[] actions = actor.mData.Actions;
		// Moves to the next action and wraps. With 4 actions, index 3 goes to 0. The first change
		// plays index 1, because the index starts at 0 and is advanced first. An empty action list
		// throws DivideByZeroException.
		mActionIdx = (mActionIdx + 1) % actions.Length;
		actor.PlayAction(actions[mActionIdx].Name, 0);
		mLastDoActionTm = Time.time;
    }

    // tp: 1 男, 2 女, 其他(情侣) 两人都显示
    public void SetActorVisibleByGender(int tp) {
		// The male actor is hidden only when tp is Female, and the female actor only when tp is
		// Male.
		if (m_player_actor_male != null)
			m_player_actor_male.SetVisible(tp != (int)Gender.Female);
		if (m_player_actor_female != null)
			m_player_actor_female.SetVisible(tp != (int)Gender.Male);
    }

    // 3D 预览换上这个玩家的形象; 3D 角色进入界面时建好
    void ChangeActor(AvatarInfo avatar, long player_id) {
		// The Male value selects the male actor and any other value the female one. mCurRankData
		// must already be set, since its sheet type decides visibility.
		m_player_actor_select = avatar.Sex == (int)Gender.Male ? m_player_actor_male : m_player_actor_female;
		SetActorVisibleByGender(mCurRankData.activity_sheet_type == 1 ? avatar.Sex : 0);
		// Actors that were never created or were destroyed in OnLeaveUI compare equal to null
		// under Unity's == operator, so nothing is dressed.
		if (m_player_actor_select == null)
			return;
		m_player_actor_select.SetAvatar(avatar);
		// Starts the idle cycling in Update.
		mIsIdle = true;
		ResetActorsPosition();
    }

    public void ResetActorsPosition() {
		// Undoes any rotation from dragging and puts the actor back at the origin, then resets the
		// camera and the drag area.
		m_player_actor_select.transform.localPosition = Vector3.zero;
		m_player_actor_select.transform.localEulerAngles = Vector3.zero;
		ResetCameraPosition();
		ResetDragRectPosition();
    }

    void Destroy3DPlayer() {
		if (m_player_actor_male != null)
			Destroy(m_player_actor_male.gameObject);
		if (m_player_actor_female != null)
			Destroy(m_player_actor_female.gameObject);
		// Clearing these stops Update, LateUpdate and dragging from using the destroyed actors.
		m_player_actor_select = null;
		mIsIdle = false;
    }

    // 拖动 3D 区域: 转动选中的角色
    public void OnDrag3DViewPort(Vector2 delta) {
		if (m_player_actor_select == null)
			return;
		Vector3 angles = m_player_actor_select.transform.localEulerAngles;
		// A horizontal drag lowers the yaw by delta.x degrees: at 30 degrees, a drag of 10 leaves
		// 20.
		angles.y -= delta.x;
		m_player_actor_select.transform.localEulerAngles = angles;
    }

    void ResetCameraPosition() {
		playerLoverCameraPos.transform.localPosition = Vector3.zero;
    }

    void ResetDragRectPosition() {
		playerDragRect.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Selected row and scroll value, sent with the next rank request.
    /// </summary>
    int currentRankSelectIndex;
    float currentScrollBarValue;
    /// <summary>
    /// True between OnEnterUI and OnLeaveUI; rank replies are shown only while it is set.
    /// </summary>
    private bool is_on_enter = false;
}
