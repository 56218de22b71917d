using Common.Plugins;

public class friendMailItemSrc : MonoBehaviourClicker {
    public UISprite mSpHeadImageDefault;
    public UITexture mTexHeadIcon;
    public UILabel mLbContents;
    public UILabel mLbMailTime;
    public UILabel mFriendName;
    public UISprite mNumSp;
    public UILabel mIconNum;
    public UISprite mItemIcon;
    public UISprite mGifeIcon;
    public UISprite mSystemHeadIcon;
    public UITexture ItemTexture;
    public UISprite ItemTexDefaultSp;
    public MailItemUIInf mMailItemdata;

    private int PlayerNameLen;
    private MailUI ui_instance;
    private bool successTex = false;
    private static BtnClickCallBack s_MsgBoxCallback;

    private void Start() {
    }

    public void SetData(MailItemUIInf msgData, MailUI ins) {
    }

    private void SetHeadIconImage(string headIconStr) {
    }

    private void OnHeadImageLoaded(bool suc, UnityEngine.Texture tex, object param) {
    }

    private void setNameAndPropIcon() {
    }

    private void OnClickDrawSingleMailReward() {
    }

    private void OnGetSingleMailReward(CallCenter.ResultType result, int errorCode, MyMailPanelInfosResult myMailPanelInfosResult, int mail_id, MailType type, object param) {
    }
    private void setItemTexture() {
    }
    private void OnTexLoad(string path, string name, object obj, object param) {
    }
    private static void OnMsgBoxClosed(object par) {
    }
}
