/*
 * A single modal message box driven through static state. Every Alert overload ends in the
 * ten-argument Alert. That Alert stores button callbacks and parameters in static fields and shows
 * the box, creating it from the MessageBox prefab when none exists. It then fills title and text,
 * and shows cancel and close buttons only when they have a text or a callback. A click is handled
 * once per alert: OnClickBtn picks the callback for the pressed button, hides the box, then calls
 * it. Awake and OnEnable make the latest enabled box the instance; OnDestroy clears it only if it
 * is that one.
 */
using System.Collections.Generic;
using UnityEngine;

public class MessageBox : MonoBehaviour
{
	private static MessageBox instance = null;
	/// <summary>
	/// Write-only toggle that goes through SetShow, so setting it true can create the box from its
	/// prefab.
	/// </summary>
	public bool NeedShowBox {
		set { SetShow(value); }
	}
	/// <summary>
	/// Texts longer than this many characters use the multi-line label: 34 characters stay on one
	/// line, 35 switch.
	/// </summary>
	public const int COUNT_PER_LINE = 34;

	public Transform btnOK;
	public Transform btnCancle;
	public Transform btnClose;
	public Transform btnExpansion;

	public UILabel btnOkText;
	public UILabel btnCancleText;
	public UILabel btnExpansionText;
	public UILabel multiLable;
	public UILabel sigleLabel;
	public UILabel txtTitle;
    private GameObject RingNameLabel;

	// 切换到消息界面时带来的数据
	public static List<ContactRequestInfo> contactRequestInfoList;
	public static string specialAction = "";
	public static long specialParm;
	public static bool refreshAcount;

	/// <summary>
	/// Holds the requested visibility even when no box exists; the OnClose button reads it to
	/// choose which box to close.
	/// </summary>
	internal static bool mShowBox = false;
	/// <summary>
	/// Each Alert sets it false and the first click sets it true, so further clicks are ignored
	/// until the next Alert.
	/// </summary>
	private static bool _isInvoke;
	/// <summary>
	/// Callbacks and parameters are static, so a new Alert replaces those of a box that is still
	/// open.
	/// </summary>
	private static BtnClickCallBack m_OkCallBack;
	private static BtnClickCallBack m_CancleCallBack;
	private static BtnClickCallBack m_CloseCallBack;
	private static BtnClickCallBack m_ExpansionCallBack;
	private static object m_OKParam;
	private static object m_CanacleParam;
	private static object m_CloseParam;
	private static object m_ExpansionParam;
	
	void Awake()
	{

		// Also runs inside Instantiate when SetShow creates the prefab, which is how the static
		// calls that follow reach the new box.
		instance = this;
	}
	
	void OnEnable()
	{
		instance = this;
	}
	
	void OnDestroy()
	{

	    // Clears the instance only when it is this one, so destroying an older copy does not drop
	    // a newer one.
	    if (MessageBox.instance == this)
	        MessageBox.instance = null;
	}


	// 一行放不下时用多行的标签
	static private void SetText(string text)
	{
		// A null text counts as short and goes to the single-line label.
		bool multi = text != null && text.Length > COUNT_PER_LINE;
		instance.multiLable.gameObject.SetActive(multi);
		instance.sigleLabel.gameObject.SetActive(!multi);
		(multi ? instance.multiLable : instance.sigleLabel).text = text;
	}

	public static void Alert(string strTitle, string strTxt)
	{
		MessageBox.Alert(strTitle, strTxt, null, null, null);
	}
	
	public static void Alert(string strTitle, string strTxt, string okText)
	{
		MessageBox.Alert(strTitle, strTxt, okText, null, null);
	}
	
	/// <summary>
	/// A null okText keeps whatever the OK label already shows, because the full Alert only writes
	/// it when non-null.
	/// </summary>
	public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack callBack, object param)
	{
		MessageBox.Alert(strTitle, strTxt, okText, callBack, param, null, null, null);
	}
	
	public static void Alert(string strTitle, string strText, BtnClickCallBack callBack, object param)
	{
		MessageBox.Alert(strTitle, strText, null, callBack, param, null, null, null);
	}
	
	/// <summary>
	/// No cancel text is passed, but the cancel callback alone is enough to show the cancel button.
	/// </summary>
	public static void Alert(string strTitle, string strTxt, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack cancleCallBack, object cancleParam)
	{
		MessageBox.Alert(strTitle, strTxt,null,OKCallBack,OKparam,null,cancleCallBack,cancleParam,null,null);
	}
    
    public static void AlertBuyRing(string strTitle, string strTxt, string ring_name, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack cancleCallBack, object cancleParam)
    {
		// strTxt is a format string whose {0} is replaced by ring_name; stray braces in it make
		// string.Format throw.
		MessageBox.Alert(strTitle, string.Format(strTxt, ring_name), OKCallBack, OKparam, cancleCallBack, cancleParam);
	}

	public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam)
	{
		MessageBox.Alert(strTitle, strTxt, okText, OKCallBack, OKparam, cancleText, cancleCallBack, cancleParam, null, null);
	}
	
	public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam, BtnClickCallBack CloseCallBack, object CloseParam)
	{
		m_OkCallBack = OKCallBack;
		m_OKParam = OKparam;
		m_CancleCallBack = cancleCallBack;
		m_CanacleParam = cancleParam;
		m_CloseCallBack = CloseCallBack;
		m_CloseParam = CloseParam;
		// The expansion callback is cleared here; AlertExpansion sets it after this call returns.
		m_ExpansionCallBack = null;
		_isInvoke = false;
		// The box is shown first, so the instance exists before its labels are written.
		SetShow(true);
		instance.txtTitle.text = strTitle;
		SetText(strTxt);
		if (okText != null)
			instance.btnOkText.text = okText;
		if (cancleText != null)
			instance.btnCancleText.text = cancleText;
		instance.btnOK.gameObject.SetActive(true);
		// Cancel shows when it has a text or a callback, close only with a callback. The expansion
		// button is hidden here, and only AlertExpansion shows it.
		instance.btnCancle.gameObject.SetActive(cancleText != null || cancleCallBack != null);
		instance.btnClose.gameObject.SetActive(CloseCallBack != null);
		instance.btnExpansion.gameObject.SetActive(false);
	}
	
	public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack CloseCallBack, object closeKparam)
	{
		MessageBox.Alert(strTitle, strTxt, okText, OKCallBack, OKparam, null, null, null, CloseCallBack, closeKparam);
	}

	public static void AlertExpansion(string strTitle, string strTxt, string ExpansionText, BtnClickCallBack ExpansionCallBack, object Expansionparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam)
	{
		// Reuses the full Alert for setup, then swaps the OK button for the expansion button. With
		// no cancel text or callback, the expansion button is the only one shown.
		MessageBox.Alert(strTitle, strTxt, null, null, null, cancleText, cancleCallBack, cancleParam, null, null);
		m_ExpansionCallBack = ExpansionCallBack;
		m_ExpansionParam = Expansionparam;
		instance.btnExpansionText.text = ExpansionText;
		instance.btnOK.gameObject.SetActive(false);
		instance.btnExpansion.gameObject.SetActive(true);
	}
	public static void Show(Msg msg)
	{
		// Takes the first YES and the first NO button of the message; msgType becomes the title
		// and other button types are ignored.
		Msg.Button ok = msg.buttons.Find(b => b.type == MSGBTN_TYPE.MBT_YES);
		Msg.Button cancle = msg.buttons.Find(b => b.type == MSGBTN_TYPE.MBT_NO);
		MessageBox.Alert(msg.msgType, msg.text,
			ok != null ? ok.text : null, ok != null ? ok.callback : null, ok != null ? ok.param : null,
			cancle != null ? cancle.text : null, cancle != null ? cancle.callback : null, cancle != null ? cancle.param : null);
	}

	// 场景里没有消息框时从预制体创建 (Awake 记下它)
	public static void SetShow(bool bShow)
	{
		// The flag is set before creation, so it records the request even when no box exists.
		mShowBox = bShow;
		if (bShow && instance == null)
			Instantiate(Resources.Load("MessageBox"));
		if (instance != null)
			instance.gameObject.SetActive(bShow);
	}
	
	// 先关闭再回调, 回调里可以再弹出消息框
	void OnClickBtn(GameObject obj)
	{
		if (_isInvoke)
			return;
		_isInvoke = true;
		// Defaults to the close callback, so any object other than the OK, cancel or expansion
		// button acts as close.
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
		else if (obj == btnExpansion.gameObject)
		{
			callBack = m_ExpansionCallBack;
			param = m_ExpansionParam;
		}
		OnClose();
		if (callBack != null)
			callBack(param);
	}
	
	/// <summary>
	/// Static close used by the buttons and by PopupMsgBox.Close. Stored callbacks stay until the
	/// next Alert overwrites them.
	/// </summary>
	public static void OnClose()
	{
		SetShow(false);
	}
}
