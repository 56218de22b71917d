/*
 * Shows one activity notice as its title in the notice list. Clicking it opens a popup with the
 * title, the content, the assign-down text and the link, plus the texture URL when the notice type
 * is texture. The close callback is chosen by that type. Start registers both callbacks as statics
 * so they can be passed to PopupNoticeBox.
 */
using Common.Plugins;

public class noticeItemSrc : UnityEngine.MonoBehaviour {

    public UILabel mMailContents;
    /// <summary>
    /// Notice data set by MailUI through SetData; the click handler reads it.
    /// </summary>
    public NoticeItemUIInf mNoticeItemdata;

    private static BtnClickCallBack s_NoticeBoxCallback1;
    private static BtnClickCallBack s_NoticeBoxCallback2;

    private void Start() {
        s_NoticeBoxCallback1 = OnNoticeBoxClosed1;
        s_NoticeBoxCallback2 = OnNoticeBoxClosed2;
    }
    public void SetData(NoticeItemUIInf data) {
        mNoticeItemdata = data;
        mMailContents.text = data.NoticeTitle;
    }
    public void OnClickCheckNotice() {
        PopingNoticeMsg info = mNoticeItemdata.PopingWindowinfo;
        // A texture notice is one whose noticeType equals NOTICETYPE_TEXTURE; priority keeps its
        // default of 1.
        LoadNoticeImageInter(mNoticeItemdata.NoticeTitle, mNoticeItemdata.NoticeContent, info.assignDown, info.linkUrl,
            info.noticeType == (int)NoticeType.NOTICETYPE_TEXTURE, info.textureUrl);
    }
    private void LoadNoticeImageInter(string strTitle, string strTxt, string assignDownTxt, string linkUrl, bool istexture = false, string textureUrl = "", int priority = 1) {
        PopupNoticeBox.Alert(strTitle, strTxt, assignDownTxt, istexture ? s_NoticeBoxCallback2 : s_NoticeBoxCallback1, linkUrl, istexture, textureUrl, priority);
    }
    private static void OnNoticeBoxClosed1(object paramBack) {
    }
    private static void OnNoticeBoxClosed2(object paramBack) {
    }
    public class NoticeImageInfo {
        public string strTitle;
        public string strTxt;
        public string assignDownTwx;
        public bool istexture;
        public UnityEngine.Texture tex;
        public int priority;
        public string linkUrl;
    }
}
