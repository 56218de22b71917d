using UnityEngine;

public class NoticeBox : MonoBehaviour
{
	private static long beginLoadingTexTime;
	
	public Transform btnOK;
	public Transform btnCancle;
	
	public UILabel btnOkText;
	public UILabel btnCancleText;
	public UILabel txtLable;
	public UILabel txtTitle;
	public UILabel txtMultiLine;
	public UILabel txtMultiLineBig;
	public UISprite txtBgSp;
	public UITexture UrlTexture;
	public UILabel UnDownTexLable;
	public UISprite downAssignBkSp;
	public UISprite downAssignDownLine;
	public UIPanel contentPanel;
	public UIPanel contentPanelBig;
	public GameObject ScrollerBar;
	public GameObject ScrollerBarNoAssign;
	
	private static string skipUrlStr = null;
	
	private static bool isTextureNotice = false;
	private static bool isTextureLoaded = false;
	private static string textureUrllocal = null;
	
	private static NoticeBox instance;
	private static int upCount;

	private static bool _isInvoke;
	private static BtnClickCallBack m_OkCallBack;
	private static BtnClickCallBack m_CancleCallBack;
	private static BtnClickCallBack m_CloseCallBack;
	private static object m_OKParam;
	private static object m_CanacleParam;
	private static object m_CloseParam;
	
	void Awake()
	{
	}
	
	void Update()
	{
	}
	
	void Start() 
	{
	}
	
	void OnEnable()
	{
	}
	
	void OnDisable()
	{
	}

	
	static private void SetText(string[] arry)
	{

	}

	
	public static void Alert(string strTitle, string strTxt, string assignDownTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam, BtnClickCallBack CloseCallBack, object CloseParam)
	{

	}
	
	public static void Alert(string strTitle, string strTxt, string assignDownTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack CloseCallBack, object closeKparam, string skipUrl, bool isTexture =false, string textureUrl ="")
	{
	}
	public static void SetShow(bool bShow)
	{
	}
	
	void OnClickBtn(GameObject obj)
	{
	}
	
	public static void OnClose()
	{
	}
	private void OnClickSkipUrl()
	{
	}
	public static void OnNoticeImageLoaded(bool sucess, Texture tex, object param)
	{
	}

}
