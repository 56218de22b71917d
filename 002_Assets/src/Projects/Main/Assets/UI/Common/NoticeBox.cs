/*
 * A single announcement box driven through static state, like MessageBox. The main Alert stores OK
 * and close callbacks, a link and image settings, and shows the box, creating it from the
 * NoticeBox prefab when needed. It lays out body and signature through SetText; for an image
 * notice it shows a placeholder and starts loading the texture. The other Alert calls it and then
 * adds a cancel button. OnClickBtn acts once per notice, hiding the box before calling the chosen
 * callback; OnClickSkipUrl opens the stored link.
 */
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
	/// <summary>
	/// Image URL of the current notice; OnNoticeImageLoaded compares against it to drop late loads
	/// for an earlier notice.
	/// </summary>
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
		instance = this;
	}
	
	void Update()
	{
	}
	
	void Start() 
	{
	}
	
	void OnEnable()
	{
		instance = this;
	}
	
	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	// arry: { 正文, 落款 }; 没有落款时正文用大的面板
	static private void SetText(string[] arry)
	{
		// Both text labels receive the body so that either panel can be shown. A null or empty
		// signature counts as none, and arry must have two entries.
		bool assign = !string.IsNullOrEmpty(arry[1]);
		instance.txtMultiLine.text = arry[0];
		instance.txtMultiLineBig.text = arry[0];
		instance.txtLable.text = arry[1];
		instance.contentPanel.gameObject.SetActive(assign);
		instance.ScrollerBar.SetActive(assign);
		instance.txtLable.gameObject.SetActive(assign);
		instance.downAssignBkSp.gameObject.SetActive(assign);
		instance.downAssignDownLine.gameObject.SetActive(assign);
		instance.contentPanelBig.gameObject.SetActive(!assign);
		instance.ScrollerBarNoAssign.SetActive(!assign);
	}

	
	public static void Alert(string strTitle, string strTxt, string assignDownTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam, BtnClickCallBack CloseCallBack, object CloseParam)
	{
		// Passes a null link and leaves isTexture at false, so this variant has no link and no
		// image.
		Alert(strTitle, strTxt, assignDownTxt, okText, OKCallBack, OKparam, CloseCallBack, CloseParam, null);
		m_CancleCallBack = cancleCallBack;
		m_CanacleParam = cancleParam;
		if (cancleText != null)
			instance.btnCancleText.text = cancleText;
		// Unlike MessageBox, cancel is shown even with no text or callback; pressing it then only
		// closes the box.
		instance.btnCancle.gameObject.SetActive(true);
	}
	
	// 图片公告: 先显示"未下载"的提示, 图片加载好后换上图片
	public static void Alert(string strTitle, string strTxt, string assignDownTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack CloseCallBack, object closeKparam, string skipUrl, bool isTexture =false, string textureUrl ="")
	{
		m_OkCallBack = OKCallBack;
		m_OKParam = OKparam;
		// The cancel callback is cleared here; the cancel variant sets it after this returns.
		m_CancleCallBack = null;
		m_CloseCallBack = CloseCallBack;
		m_CloseParam = closeKparam;
		_isInvoke = false;
		// Link opened by OnClickSkipUrl; a null or empty value makes that do nothing.
		skipUrlStr = skipUrl;
		isTextureNotice = isTexture;
		isTextureLoaded = false;
		textureUrllocal = textureUrl;
		SetShow(true);
		instance.txtTitle.text = strTitle;
		SetText(new string[] { strTxt, assignDownTxt });
		if (okText != null)
			instance.btnOkText.text = okText;
		instance.btnCancle.gameObject.SetActive(false);
		// The text background hides for image notices. The texture stays hidden until loaded, and
		// the not-downloaded label shows meanwhile.
		instance.txtBgSp.gameObject.SetActive(!isTexture);
		instance.UrlTexture.gameObject.SetActive(false);
		instance.UnDownTexLable.gameObject.SetActive(isTexture);
		// The URL is passed both as the source and as the callback parameter, so the callback can
		// tell which request finished.
		if (isTexture)
			instance.UrlTexture.LoadImage(textureUrl, OnNoticeImageLoaded, textureUrl);
	}

	// 场景里没有公告框时从预制体创建 (Awake 记下它)
	public static void SetShow(bool bShow)
	{
		// Same creation rule as MessageBox, but no visibility flag is kept.
		if (bShow && instance == null)
			Instantiate(Resources.Load("NoticeBox"));
		if (instance != null)
			instance.gameObject.SetActive(bShow);
	}
	
	// 先关闭再回调, 回调里可以再弹出公告
	void OnClickBtn(GameObject obj)
	{
		if (_isInvoke)
			return;
		_isInvoke = true;
		// The close callback is the default, so anything other than OK or cancel counts as close.
		BtnClickCallBack callBack = m_CloseCallBack;
		object param = m_CloseParam;
		if (obj == btnOK.gameObject)
		{
			callBack = m_OkCallBack;
			param = m_OKParam;
		}
		else if (obj == btnCancle.gameObject)
		{
			callBack = m_CancleCallBack;
			param = m_CanacleParam;
		}
		OnClose();
		if (callBack != null)
			callBack(param);
	}
	
	public static void OnClose()
	{
		SetShow(false);
	}
	private void OnClickSkipUrl()
	{
		// Opens the stored link without closing the box.
		if (!string.IsNullOrEmpty(skipUrlStr))
			Application.OpenURL(skipUrlStr);
	}
	// 只接受当前公告的图片
	public static void OnNoticeImageLoaded(bool sucess, Texture tex, object param)
	{
		// Ignores failed loads, a destroyed box, and images for a notice that has since been
		// replaced, such as a slow load for an earlier URL.
		if (!sucess || instance == null || (string)param != textureUrllocal)
			return;
		isTextureLoaded = true;
		instance.UrlTexture.mainTexture = tex;
		instance.UrlTexture.gameObject.SetActive(true);
		instance.UnDownTexLable.gameObject.SetActive(false);
	}

}
