/*
 * A share dialog with two choices, one friend or a circle, whose icons follow the login platform.
 * Show creates the dialog from a prefab when needed, stores both callbacks and parameters, picks
 * the icon set and activates it. Static flags remember whether each share was used, and OnEnable
 * disables the matching buttons. Repeated sharing to one friend can be allowed through Show's last
 * argument. The dialog records the UI state when enabled and closes itself when that state
 * changes; choosing an option sets its flag, closes the dialog, then runs the callback.
 */
using UnityEngine;

using VelneVia.Services;
using DataConfig;

using MSDK;


public class ShareBoxSrc : MonoBehaviour
{
    private static ShareBoxSrc instance = null;


    public UISprite QQShareToOneIcon;
    public UISprite WeiXinShareToOneIcon;
    public UISprite QQShareToCircleIcon;
    public UISprite WeiXinShareToCircleIcon;
    public UILabel QQShareToOneLabel;
    public UILabel WeiXinShareToOneLabel;
    public UILabel QQShareToCircleLabel;
    public UILabel WeiXinShareToCircleLabel;

    public Transform camera;
    BtnClickCallBack mShareToOneCallback;
    BtnClickCallBack mShareToCircleCallback;
    object mShareToOneParam;
    object mShareToCircleParam;

    /// <summary>
    /// Static, so the used state survives closing and reopening; ResetSharedFlag and
    /// ResetShareToOne clear it.
    /// </summary>
    private static bool mIsOneFriendShared;
    private static bool mIsCircleShared;
    /// <summary>
    /// Set on every Show; its default of false allows one share to a friend.
    /// </summary>
    private static bool enable_share_to_one_multi_times = false;
    private MainStateManager.State state;

    public static void ResetSharedFlag()
    {
        mIsOneFriendShared = false;
        mIsCircleShared = false;
    }
    public static void ResetShareToOne()
    {
        mIsOneFriendShared = false;
	}

	public UIImageButton ShareToOneBtn;
	public UIImageButton ShareToCircleBtn;

	private void Awake()
	{
		instance = this;
	}

	// 已分享过的 (不允许多次分享给好友时) 按钮不可按; 记下打开时所在的界面, 界面切换后关闭
	void OnEnable ()
	{
		// The button component is disabled rather than the GameObject, so a used button stays
		// visible.
		ShareToOneBtn.enabled = enable_share_to_one_multi_times || !mIsOneFriendShared;
		ShareToCircleBtn.enabled = !mIsCircleShared;
		// The UI state at opening; Update closes the dialog once the current state differs.
		state = MainStateManager.Instance.CurState.state;
	}

	void Start ()
	{

	}

    static void InitQQ()
    {
        ShowPlatformIcons(true);
    }


    static void InitWX()
    {
        ShowPlatformIcons(false);
    }

    // qq: 显示 QQ 的图标和文字, 否则显示微信的
    static void ShowPlatformIcons(bool qq)
    {
        instance.QQShareToOneIcon.gameObject.SetActive(qq);
        instance.QQShareToCircleIcon.gameObject.SetActive(qq);
        instance.QQShareToOneLabel.gameObject.SetActive(qq);
        instance.QQShareToCircleLabel.gameObject.SetActive(qq);
        instance.WeiXinShareToOneIcon.gameObject.SetActive(!qq);
        instance.WeiXinShareToCircleIcon.gameObject.SetActive(!qq);
        instance.WeiXinShareToOneLabel.gameObject.SetActive(!qq);
        instance.WeiXinShareToCircleLabel.gameObject.SetActive(!qq);
    }


    // 按登录的平台显示 QQ 或微信的按钮
    public static void Show(BtnClickCallBack oneCallback, object param1, BtnClickCallBack circleCallback, object param2,bool share_multi_time_to_friend = false)
    {
        enable_share_to_one_multi_times = share_multi_time_to_friend;
        // Instantiate runs Awake, which sets instance before the fields below are written.
        if (instance == null)
            Instantiate(Resources.Load("ShareBoxSrc"));
        instance.mShareToOneCallback = oneCallback;
        instance.mShareToOneParam = param1;
        instance.mShareToCircleCallback = circleCallback;
        instance.mShareToCircleParam = param2;
        // Any platform other than PLATFORM_WX shows the QQ icons.
        if (WGPlatform.LoginPlatform == PLATFORM_QQWX.PLATFORM_WX)
            InitWX();
        else
            InitQQ();
        instance.gameObject.SetActive(true);
        // Called directly as well, because SetActive on an already active object does not raise
        // OnEnable; this way button states and the recorded state refresh on every Show.
        instance.OnEnable();
    }
    void Update ()
    {
        if (state != MainStateManager.Instance.CurState.state)
            OnClickClose();
	}

	private void ShareToOne()
	{
		if (!enable_share_to_one_multi_times && mIsOneFriendShared)
			return;
		// The flag is set and the dialog closed before the callback runs, so the callback finds
		// the dialog already inactive.
		mIsOneFriendShared = true;
		OnClickClose();
		if (mShareToOneCallback != null)
			mShareToOneCallback(mShareToOneParam);
	}

	private void ShareToCircle()
	{
		if (mIsCircleShared)
			return;
		mIsCircleShared = true;
		OnClickClose();
		if (mShareToCircleCallback != null)
			mShareToCircleCallback(mShareToCircleParam);
	}
    /// <summary>
    /// Only deactivates; callbacks and flags stay for the next Show.
    /// </summary>
    void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
