using UnityEngine;
using System.Security;
using System.IO.Compression;
using VelneVia.Services;
using DataConfig;

public class PopupMsgBox : PopupBase
{
    public const int DefaultPriority = 10;

    PopupMsgBoxType msgBoxType = PopupMsgBoxType.PPMB_Ok;
    string title;
    string text;
    string okText;
    BtnClickCallBack okCallback;
    object okParam;
    string cancelText;
    BtnClickCallBack cancelCallback;
    object cancelParam;
    BtnClickCallBack closeCallback = null;
    object closeParam;

    public PopupMsgBoxType MsgBoxType { set { msgBoxType = value; } }
    public string Title { set { title = value; } }
    public string Text { set { text = value; } }
    public string OkText { set { okText = value; } }
    public BtnClickCallBack OkCallback { set { okCallback = value; } }
    public object OkParam { set { okParam = value; } }
    public string CancelText { set { cancelText = value; } }
    public BtnClickCallBack CancelCallback { set { cancelCallback = value; } }
    public object CancelParam { set { cancelParam = value; } }
    public BtnClickCallBack CloseCallback { set { closeCallback = value; } }
    public object CloseParam { set { closeParam = value; } }

    public PopupMsgBox(int priority)
        : base(priority)
    {
    }

    public override void Open()
    {
        switch (msgBoxType)
        {
            case PopupMsgBoxType.PPMB_Ok:
                MessageBox.Alert(title, text, okText, okCallback, okParam);
                break;
            case PopupMsgBoxType.PPMB_OkCancel:
            case PopupMsgBoxType.PPMB_OkClose:
                MessageBox.Alert(title, text, okText, okCallback, okParam, cancelText, cancelCallback, cancelParam, closeCallback, closeParam);
                break;
            case PopupMsgBoxType.PPMB_2OkCancel:
                MessageBox.Alert(title, text, okText, okCallback, okParam, cancelCallback, cancelParam);
                break;
            default:
                break;
        }
    }

    public override void Close()
    {
        switch (msgBoxType)
        {
            case PopupMsgBoxType.PPMB_Ok:
            case PopupMsgBoxType.PPMB_OkCancel:
            case PopupMsgBoxType.PPMB_2OkCancel:
            case PopupMsgBoxType.PPMB_OkClose:
                MessageBox.OnClose();
                break;
            default:
                break;
        }
    }

    public static void Alert(string strTitle, string strTxt, int priority = DefaultPriority)
    {

    }

    public static void Alert(string strTitle, string strTxt, string okText, int priority = DefaultPriority)
    {

    }

    public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack callBack, object param, int priority = DefaultPriority)
    {

    }

    public static void Alert(string strTitle, string strText, BtnClickCallBack callBack, object param, int priority = DefaultPriority)
    {

    }

    public static void Alert(string strTitle, string strTxt, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack cancleCallBack, object cancleParam, int priority = DefaultPriority)
    {

    }



    public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam, int priority = DefaultPriority)
    {

    }

    public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam,
                BtnClickCallBack CloseCallBack, object CloseParam, int priority = DefaultPriority)
    {

    }

    public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack CloseCallBack, object closeKparam, int priority = DefaultPriority)
    {

    }

    public static void OnOkClicked(object param)
    {

    }

    public static void OnCancelClicked(object param)
    {

    }

    public static void OnCloseClicked(object param)
    {

    }
}
