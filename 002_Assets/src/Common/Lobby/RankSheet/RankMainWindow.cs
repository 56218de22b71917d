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

	public static RankMainWindow Instance;
	public int nIndex;
	public WeekRankData mWeekRankData = new WeekRankData();

	void Awake()
	{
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
	
	int mActionIdx = 0;
	bool mIsIdle = false;
	float mLastDoActionTm = 0.0f;
	UnifiedRankData mCurRankData = null;

    private LobbyMain mMain;
    private CommonTopBar mTopBar;
	private GameObject mWeekChallenge;
	private GameObject mRenQi;
	private GameObject mTuHao;
	private GameObject mMeiLi;
	private GameObject mXunYan;
	private GameObject mLover;

    public void OnEnterUI(PanelPrefabComplexParamLoader loader) {
    }

    public void OnLeaveUI(){
	}

    //返回。
    public void OnClickBackButton() {
    }
	
	void HideLeftWindow(bool show_empty = true){
		mLeftWindow.gameObject.SetActive(false);
		if(show_empty){
			mRankEmpty.gameObject.SetActive(true);
		}
	}
	
	public void OnClickItem(UnifiedRankData unified_rank_data,
	                        int cur_select_index,
	                        float scroll_bar_value)
    {
	}
	long mPartnerID = 0;
	void GetSpecifiedLoverInfoCallBack(int nRet, 
	                                   AvatarInfo male_avatar, AvatarInfo female_avatar,
	                                   UnifiedRankData unified_rank_data)
    {
	}
	
	void setLoverInfo(UnifiedRankData unified_rank_data){
		Debug.Log(" ---------------> unified_rank_data.nName = "+unified_rank_data.sName);
		Debug.Log(" ---------------> unified_rank_data.sPartnerName = "+unified_rank_data.sPartnerName);
		if(unified_rank_data.activity_sheet_type == 1){
			userName.TrySetComponentText(unified_rank_data.sName);
			userLevel.TrySetComponentText(unified_rank_data.nLevel.ToString());
			clothRankSum.TrySetComponentText("第"+unified_rank_data.nRank.ToString()+"名");
            setManHeadImageLoaded(false, null, null);// 清空一下头像图片
			headImage.LoadImage(unified_rank_data.sAvatar,setManHeadImageLoaded,null);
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

    void setManHeadImageLoaded(bool sucess, Texture tex, System.Object param) {
        mMandefaultHeadSp.gameObject.SetActive(!sucess);
	}

    void setWomanHeadImageLoaded(bool sucess, Texture tex, System.Object param) {
        mWomandefaultHeadSp.gameObject.SetActive(!sucess);
	}

    void OnPlayerAvatarInfoGetCallback(int nRet, AvatarInfo avatar, UnifiedRankData unified_rank_data) {
    }

    void ClearSelectIndex(){
    }

    public void OnSelectTop0Change() {
    }

    public void OnSelectTop1Change() {
    }

    public void OnSelect0Change() {
        //点击排行榜
    }

    public void OnSelect1Change() {
    }

    public void OnSelect2Change() {
	}

    public void OnSelect3Change() {
    }

    public void OnSelect4Change() {
    }

    public void OnSelect5Change() {
    }

    /// <summary>
    /// 显示排行榜列表。
    /// </summary>
    /// <param name="type_tag"></param>
    /// <param name="sub_type_tag"></param>
    void ShowRankList(RankTypeTag type_tag, RankSubTypeTag sub_type_tag) {
	}

    void ShowPlayerInfo(int requested_avatarindex, List<UnifiedRankData> rank_datas) {
    }

    void ShowPlayerInfo(UnifiedRankData unified_rank_data) {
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
    }

    void OnWeekChallengeRankGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                                    AvatarInfo requested_avatarinfo,
	                                    List<UnifiedRankData> rank_datas,
	                                    AvatarInfo Woman_avatarinfo) {

        mWeekChallenge.GetComponent<RankWeekChallenge>().ShowWindow(rank_datas, scroll_bar_value, requested_avatarindex);
    }

    void ShowRenQi(RankSubTypeTag sub_type_tag) {
    }

    void OnNewRenQiRankGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                               AvatarInfo requested_avatarinfo,
	                               List<UnifiedRankData> rank_datas,
	                               AvatarInfo Woman_avatarinfo) {
		mRenQi.GetComponent<RankRenQi>().ShowWindow(rank_datas, scroll_bar_value, requested_avatarindex);
    }

    void ShowTuHao(RankSubTypeTag sub_type_tag)
    {
    }

    void OnTuHaoGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                        AvatarInfo requested_avatarinfo,
	                        List<UnifiedRankData> rank_datas,
	                        AvatarInfo Woman_avatarinfo) {
		mTuHao.GetComponent<RankTuHao>().ShowWindow(rank_datas, default(RankTypeTag), scroll_bar_value, requested_avatarindex);
    }

    void ShowMeiLi(RankSubTypeTag sub_type_tag)
    {
    }

    void OnMeiLiGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                        AvatarInfo requested_avatarinfo,
	                        List<UnifiedRankData> rank_datas,
	                        AvatarInfo Woman_avatarinfo) {
		mMeiLi.GetComponent<RankMeiLi>().ShowWindow();
    }

    void ShowXunYan(RankSubTypeTag sub_type_tag)
    {
    }

    void OnXunYanRankGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                             AvatarInfo requested_avatarinfo,
	                             List<UnifiedRankData> rank_datas,
	                             AvatarInfo Woman_avatarinfo) {
		mXunYan.GetComponent<RankXunYan>().ShowWindow(rank_datas, scroll_bar_value, requested_avatarindex);
    }

    void ShowLover(RankSubTypeTag sub_type_tag)
    {
    }

    void OnLoverRankGetCallback(int nRet, float scroll_bar_value, int requested_avatarindex,
	                            AvatarInfo requested_avatarinfo,
	                            List<UnifiedRankData> rank_datas,
	                            AvatarInfo Woman_avatarinfo) {
		mLover.GetComponent<RankLover>().ShowWindow(rank_datas, scroll_bar_value, requested_avatarindex);
    }

    public void OnClickPlayer() {
    }

    void SwitchFriendContactType(int _contactType) {
    }

    void Update () {
    }
    private void LateUpdate() {
    }

    public void ChangeActorActions(TianTianActor actor) {
    }

    public void SetActorVisibleByGender(int tp) {
    }

    void ChangeActor(AvatarInfo avatar, long player_id) {
    }

    public void ResetActorsPosition() {
    }

    void Destroy3DPlayer() {
    }

    public void OnDrag3DViewPort(Vector2 delta) {
    }

    void ResetCameraPosition() {
    }

    void ResetDragRectPosition() {
    }

    int currentRankSelectIndex;
    float currentScrollBarValue;
    private bool is_on_enter = false;
}
