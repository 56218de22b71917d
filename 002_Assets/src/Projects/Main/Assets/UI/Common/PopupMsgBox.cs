/*
 * Queues MessageBox alerts through PopupManager so that only one shows at a time. Every static
 * Alert overload ends in the full Alert, which picks a box type from the callbacks given and
 * stores the texts. It wraps every button: the callback becomes OnOkClicked, and the parameter
 * becomes an array of the popup, the caller's callback and the caller's parameter. When
 * PopupManager opens the popup, Open shows MessageBox with these wrappers. A click closes the
 * popup through PopupManager, which may open the next one, before the caller's callback runs.
 */
using UnityEngine;
using System.Security;
using System.IO.Compression;
using VelneVia.Services;
using DataConfig;

public class PopupMsgBox : PopupBase
{
    /// <summary>
    /// Priority used by every overload unless one is given; higher values are shown first.
    /// </summary>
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
        // Each type maps to a MessageBox overload. OkCancel and OkClose share the full one, which
        // passes null for the parts not set.
        switch (msgBoxType)
        {
            case PopupMsgBoxType.PPMB_Ok:
                MessageBox.Alert(title, text, okText, okCallback, okParam);
                break;
            case PopupMsgBoxType.PPMB_OkCancel:
            case PopupMsgBoxType.PPMB_OkClose:
                MessageBox.Alert(title, text, okText, okCallback, okParam, cancelText, cancelCallback, cancelParam, closeCallback, closeParam);
                break;
            // The static Alert never chooses PPMB_2OkCancel; it is reached only through the
            // MsgBoxType setter, and the overload it uses takes no cancel text.
            case PopupMsgBoxType.PPMB_2OkCancel:
                MessageBox.Alert(title, text, okText, okCallback, okParam, cancelCallback, cancelParam);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Hides the shared MessageBox for every message type, without running any callback.
    /// </summary>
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

    /// <summary>
    /// With only a title and text there are no callbacks, so the type is PPMB_Ok and OK just closes
    /// the popup.
    /// </summary>
    public static void Alert(string strTitle, string strTxt, int priority = DefaultPriority)
    {
        Alert(strTitle, strTxt, null, null, null, null, null, null, null, null, priority);
    }

    public static void Alert(string strTitle, string strTxt, string okText, int priority = DefaultPriority)
    {
        Alert(strTitle, strTxt, okText, null, null, null, null, null, null, null, priority);
    }

    public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack callBack, object param, int priority = DefaultPriority)
    {
        Alert(strTitle, strTxt, okText, callBack, param, null, null, null, null, null, priority);
    }

    /// <summary>
    /// No OK text is given, so MessageBox keeps the OK label's current text.
    /// </summary>
    public static void Alert(string strTitle, string strText, BtnClickCallBack callBack, object param, int priority = DefaultPriority)
    {
        Alert(strTitle, strText, null, callBack, param, null, null, null, null, null, priority);
    }

    /// <summary>
    /// A cancel callback without cancel text gives PPMB_OkCancel, and MessageBox shows the cancel
    /// button because its callback is set.
    /// </summary>
    public static void Alert(string strTitle, string strTxt, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack cancleCallBack, object cancleParam, int priority = DefaultPriority)
    {
        Alert(strTitle, strTxt, null, OKCallBack, OKparam, null, cancleCallBack, cancleParam, null, null, priority);
    }



    public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam, int priority = DefaultPriority)
    {
        Alert(strTitle, strTxt, okText, OKCallBack, OKparam, cancleText, cancleCallBack, cancleParam, null, null, priority);
    }

    public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, string cancleText, BtnClickCallBack cancleCallBack, object cancleParam,
                BtnClickCallBack CloseCallBack, object CloseParam, int priority = DefaultPriority)
    {
        // 按钮先经过 OnXxxClicked 关闭弹框, 再调用原来的回调
        PopupMsgBox popup = new PopupMsgBox(priority);
        // Cancel counts as present when it has a text or a callback, matching the rule MessageBox
        // uses to show the button.
        bool hasCancel = cancleText != null || cancleCallBack != null;
        // Close wins over cancel: with a close callback the type is PPMB_OkClose, which still
        // passes the cancel data, so all three buttons can show.
        popup.MsgBoxType = CloseCallBack != null ? PopupMsgBoxType.PPMB_OkClose : (hasCancel ? PopupMsgBoxType.PPMB_OkCancel : PopupMsgBoxType.PPMB_Ok);
        popup.Title = strTitle;
        popup.Text = strTxt;
        popup.OkText = okText;
        // OK always gets the wrapper, even without a caller callback, so pressing OK always closes
        // the popup through PopupManager.
        popup.OkCallback = OnOkClicked;
        popup.OkParam = new object[] { popup, OKCallBack, OKparam };
        popup.CancelText = cancleText;
        // Cancel and close get wrappers only when present, so MessageBox hides those buttons
        // otherwise; their parameter arrays are built either way.
        popup.CancelCallback = hasCancel ? OnCancelClicked : (BtnClickCallBack)null;
        popup.CancelParam = new object[] { popup, cancleCallBack, cancleParam };
        popup.CloseCallback = CloseCallBack != null ? OnCloseClicked : (BtnClickCallBack)null;
        popup.CloseParam = new object[] { popup, CloseCallBack, CloseParam };
        // Opens now when nothing is showing; otherwise it waits in the queue.
        PopupManager.Instance.OpenPopup(popup);
    }

    public static void Alert(string strTitle, string strTxt, string okText, BtnClickCallBack OKCallBack, object OKparam, BtnClickCallBack CloseCallBack, object closeKparam, int priority = DefaultPriority)
    {
        Alert(strTitle, strTxt, okText, OKCallBack, OKparam, null, null, null, CloseCallBack, closeKparam, priority);
    }

    // param: { 弹框, 原来的回调, 原来的参数 }
    public static void OnOkClicked(object param)
    {
        // param must be the three-element array built in Alert; a different shape makes the casts
        // throw.
        object[] args = (object[])param;
        PopupManager.Instance.ClosePopup((PopupBase)args[0]);
        // By this point the next queued popup may already be open, so an Alert made inside the
        // caller's callback queues behind it.
        BtnClickCallBack callBack = (BtnClickCallBack)args[1];
        if (callBack != null)
            callBack(args[2]);
    }

    /// <summary>
    /// Cancel and close share OK's handling, since each array already names the caller's own
    /// callback.
    /// </summary>
    public static void OnCancelClicked(object param)
    {
        OnOkClicked(param);
    }

    public static void OnCloseClicked(object param)
    {
        OnOkClicked(param);
    }
}
