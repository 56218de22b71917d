using Common.Plugins;

public class noticeItemSrc : UnityEngine.MonoBehaviour {

    public UILabel mMailContents;
    public NoticeItemUIInf mNoticeItemdata;

    private static BtnClickCallBack s_NoticeBoxCallback1;
    private static BtnClickCallBack s_NoticeBoxCallback2;

    private void Start() {
    }
    public void SetData(NoticeItemUIInf data) {
    }
    public void OnClickCheckNotice() {
    }
    private void LoadNoticeImageInter(string strTitle, string strTxt, string assignDownTxt, string linkUrl, bool istexture = false, string textureUrl = "", int priority = 1) {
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
