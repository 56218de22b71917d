/*
 * Queues NoticeBox announcements through PopupManager, as PopupMsgBox does for message boxes. The
 * static Alert builds a PPMB_NoticeOk popup with title, body, signature, link and optional image
 * URL. It wraps the OK callback in an array of the popup, the caller's callback and null, then
 * hands the popup to PopupManager. Open shows the notice for the two notice types, and Close hides
 * NoticeBox. All click handlers forward to PopupMsgBox.OnOkClicked, which closes the popup and
 * then calls the caller's callback.
 */
using UnityEngine;
using System.Security;
using System.IO.Compression;
using VelneVia.Services;
using DataConfig;

public class PopupNoticeBox : PopupBase
{
    public const int DefaultPriority = 10;

    PopupMsgBoxType msgBoxType = PopupMsgBoxType.PPMB_Ok;
    string title;
    string text;
    string assignDownTxt;
    string okText;
    BtnClickCallBack okCallback;
    object okParam;
    string cancelText;
    BtnClickCallBack cancelCallback;
    object cancelParam;
    BtnClickCallBack closeCallback = null;
    object closeParam;

    bool isTexture;
    Texture textureUrl;

    string skipUrlStr;

    /// <summary>
    /// Image URL passed to NoticeBox as textureUrl; it is loaded only when isTexture is true.
    /// </summary>
    string texUrl;
    public PopupMsgBoxType NoticeBoxType { set { msgBoxType = value; } }
    public string Title { set { title = value; } }
    public string Text { set { text = value; } }

    public string AssignDownTxt { set { assignDownTxt = value; } }
    public string OkText { set { okText = value; } }

    public string SkipUrlStr { set { skipUrlStr = value; } }


    public bool IsTexture { set { isTexture = value; } }

    public Texture TextureUrl { set { textureUrl = value; } }

    public string TexUrlStr { set { texUrl = value; } }

    public BtnClickCallBack OkCallback { set { okCallback = value; } }
    public object OkParam { set { okParam = value; } }
    public string CancelText { set { cancelText = value; } }
    public BtnClickCallBack CancelCallback { set { cancelCallback = value; } }
    public object CancelParam { set { cancelParam = value; } }
    public BtnClickCallBack CloseCallback { set { closeCallback = value; } }
    public object CloseParam { set { closeParam = value; } }

    public PopupNoticeBox(int priority)
        : base(priority)
    {
    }

    public override void Open()
    {
        switch (msgBoxType)
        {
            // NoticeOk passes the link and image settings. NoticeOkCancel uses the overload
            // without them, so such a notice has no link or image.
            case PopupMsgBoxType.PPMB_NoticeOk:
                NoticeBox.Alert(title, text, assignDownTxt, okText, okCallback, okParam, closeCallback, closeParam, skipUrlStr, isTexture, texUrl);
                break;
            case PopupMsgBoxType.PPMB_NoticeOkCancel:
                NoticeBox.Alert(title, text, assignDownTxt, okText, okCallback, okParam, cancelText, cancelCallback, cancelParam, closeCallback, closeParam);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Hides the shared NoticeBox without running any callback.
    /// </summary>
    public override void Close()
    {
        switch (msgBoxType)
        {
            case PopupMsgBoxType.PPMB_NoticeOk:
            case PopupMsgBoxType.PPMB_NoticeOkCancel:
                NoticeBox.OnClose();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// No OK text or close callback is set, so the OK label keeps its current text.
    /// </summary>
    public static void Alert(string strTitle, string strTxt, string assignDownTxt, BtnClickCallBack OKCallBack, 
        string skipUrl, bool istexture = false, string textureUrl = "",  int priority = DefaultPriority)
    {
        PopupNoticeBox popup = new PopupNoticeBox(priority);
        popup.NoticeBoxType = PopupMsgBoxType.PPMB_NoticeOk;
        popup.Title = strTitle;
        popup.Text = strTxt;
        popup.AssignDownTxt = assignDownTxt;
        popup.OkCallback = OnOkClicked;
        // The caller's parameter slot is null, so OKCallBack is always invoked with null.
        popup.OkParam = new object[] { popup, OKCallBack, null };
        popup.SkipUrlStr = skipUrl;
        popup.IsTexture = istexture;
        popup.TexUrlStr = textureUrl;
        // Shown now or queued by priority, the same as message boxes.
        PopupManager.Instance.OpenPopup(popup);
    }

    // param: { 弹框, 原来的回调, 原来的参数 }
    public static void OnOkClicked(object param)
    {
        // Reuses PopupMsgBox's handler because the parameter array has the same layout.
        PopupMsgBox.OnOkClicked(param);
    }

    public static void OnCancelClicked(object param)
    {
        PopupMsgBox.OnOkClicked(param);
    }

    public static void OnCloseClicked(object param)
    {
        PopupMsgBox.OnOkClicked(param);
    }
}
