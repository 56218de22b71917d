using System.Collections.Generic;
using UnityEngine;

public class MessageBox : MonoBehaviour
{
	private static MessageBox instance = null;
	public bool NeedShowBox {
		set {}
	}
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

	internal static bool mShowBox = false;
	private static bool _isInvoke;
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

		instance = this;
	}
	
	void OnEnable()
	{
	}
	
	void OnDisable()
	{

	    if (MessageBox.instance == this)
	        MessageBox.instance = null;
	}


	static private void SetText(string text)
	{

	}

	public static void Alert(string strTitle, string strTxt)
	{
		MessageBox.Alert(strTitle, strTxt, null, null, null);
	}
	
	public static void Alert(string strTitle, string strTxt, string okText)
	{
		MessageBox.Alert(strTitle, strTxt, okText, null, null);
	}
	
	public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack callBack, object param)
	{
		MessageBox.Alert(strTitle, strTxt, okText, callBack, param, null, null, null);
	}
	
	public static void Alert(string strTitle, string strText, BtnClickCallBack callBack, object param)
	{
		MessageBox.Alert(strTitle, strText, null, callBack, param, null, null, null);
	}
	
	public static void Alert(string strTitle, string strTxt, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack cancleCallBack, object cancleParam)
	{
		MessageBox.Alert(strTitle, strTxt,null,OKCallBack,OKparam,null,cancleCallBack,cancleParam,null,null);
	}
    
    public static void AlertBuyRing(string strTitle, string strTxt, string ring_name, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack cancleCallBack, object cancleParam)
    {

	}

	public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam)
	{
		MessageBox.Alert(strTitle, strTxt, okText, OKCallBack, OKparam, cancleText, cancleCallBack, cancleParam, null, null);
	}
	
	public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam, BtnClickCallBack CloseCallBack, object CloseParam)
	{

	}
	
	public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack CloseCallBack, object closeKparam)
	{

	}

	public static void AlertExpansion(string strTitle, string strTxt, string ExpansionText, BtnClickCallBack ExpansionCallBack, object Expansionparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam)
	{

	}
	public static void Show(Msg msg)
	{
		Msg.Button ok = msg.buttons.Find(b => b.type == MSGBTN_TYPE.MBT_YES);
		Msg.Button cancle = msg.buttons.Find(b => b.type == MSGBTN_TYPE.MBT_NO);
		MessageBox.Alert(msg.msgType, msg.text,
			ok != null ? ok.text : null, ok != null ? ok.callback : null, ok != null ? ok.param : null,
			cancle != null ? cancle.text : null, cancle != null ? cancle.callback : null, cancle != null ? cancle.param : null);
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
}
