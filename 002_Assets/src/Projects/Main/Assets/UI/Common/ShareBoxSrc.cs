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

    private static bool mIsOneFriendShared;
    private static bool mIsCircleShared;
    private static bool enable_share_to_one_multi_times = false;
    private MainStateManager.State state;

    public static void ResetSharedFlag()
    {

    }
    public static void ResetShareToOne()
    {
	}

	public UIImageButton ShareToOneBtn;
	public UIImageButton ShareToCircleBtn;

	private void Awake()
	{
	}

	void OnEnable ()
	{
	}

	void Start ()
	{

	}

    static void InitQQ()
    {

    }


    static void InitWX()
    {

    }


    public static void Show(BtnClickCallBack oneCallback, object param1, BtnClickCallBack circleCallback, object param2,bool share_multi_time_to_friend = false)
    {
    }
    void Update ()
    {
	}

	private void ShareToOne()
	{
	}

	private void ShareToCircle()
	{
	}
    void OnClickClose()
    {
    }
}
