/*
 * Shows one row in the mail list, used for both friend and system mails. MailUI calls SetData
 * right after instantiating the row; it fills the content, the time, the system marker, the head
 * image and the gift texture. Start runs later and fills the name and the gift count from that
 * same data. Clicking draw requests this mail's reward alone. On success the row lowers its tab's
 * badge, shows the tip and has MailUI destroy it; on failure, closing the alert reloads its tab.
 */
using Common.Plugins;
using System.Collections.Generic;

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
    /// <summary>
    /// Mail data for this row; MailUI also reads it for ids, draw-all totals and removal.
    /// </summary>
    public MailItemUIInf mMailItemdata;

    /// <summary>
    /// Name length limit, set to 7 in Start before setNameAndPropIcon uses it.
    /// </summary>
    private int PlayerNameLen;
    private MailUI ui_instance;
    private bool successTex = false;
    private static BtnClickCallBack s_MsgBoxCallback;

    /// <summary>
    /// Runs after SetData, because Unity calls Start only before the object's first update; it
    /// reads mMailItemdata, so SetData must already have run.
    /// </summary>
    private void Start() {
        PlayerNameLen = 7;
        s_MsgBoxCallback = OnMsgBoxClosed;
        setNameAndPropIcon();
    }

    public void SetData(MailItemUIInf msgData, MailUI ins) {
        mMailItemdata = msgData;
        ui_instance = ins;
        mLbContents.text = msgData.MailContent;
        // Month-day and 24-hour hour:minute.
        mLbMailTime.text = msgData.MailTime.dTime.ToString("MM-dd HH:mm");
        // The system head marker is shown only for system mails.
        mSystemHeadIcon.gameObject.SetActive(msgData.MailMsgType == MailType.MAILTYPE_SYSTEM);
        SetHeadIconImage(msgData.HeadImage);
        setItemTexture();
    }

    /// <summary>
    /// The default head stays until a load succeeds; a null or empty string starts no load at all.
    /// </summary>
    private void SetHeadIconImage(string headIconStr) {
        mSpHeadImageDefault.gameObject.SetActive(true);
        if (!string.IsNullOrEmpty(headIconStr))
            mTexHeadIcon.LoadImage(headIconStr, OnHeadImageLoaded, null);
    }

    /// <summary>
    /// A failed load keeps the default head.
    /// </summary>
    private void OnHeadImageLoaded(bool suc, UnityEngine.Texture tex, object param) {
        if (!suc)
            return;
        mTexHeadIcon.mainTexture = tex;
        mSpHeadImageDefault.gameObject.SetActive(false);
    }

    private void setNameAndPropIcon() {
        string name = mMailItemdata.PlayerName;
        // Names longer than 7 characters show only their first 7; a 10-character name loses its
        // last 3.
        mFriendName.text = name.Length > PlayerNameLen ? name.Substring(0, PlayerNameLen) : name;
        mItemIcon.spriteName = mMailItemdata.MailGiftsIconName;
        mIconNum.text = mMailItemdata.MailGiftsCounts.ToString();
        // The count badge hides when the gift count is 0.
        mNumSp.gameObject.SetActive(mMailItemdata.MailGiftsCounts > 0);
    }

    /// <summary>
    /// Requests the reward for this one mail under the mail's own type rather than MailUI's current
    /// tab.
    /// </summary>
    private void OnClickDrawSingleMailReward() {
        List<long> ids = new List<long>();
        ids.Add(mMailItemdata.MailMsgId);
        CallCenter.Instance.GetModule<IMail>().GetMailRewards(mMailItemdata.MailMsgType, ids, OnGetSingleMailReward, null);
    }

    private void OnGetSingleMailReward(CallCenter.ResultType result, int errorCode, MyMailPanelInfosResult myMailPanelInfosResult, int mail_id, MailType type, object param) {
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
        {
            MessageBox.Alert("", "领取失败", s_MsgBoxCallback, this);
            return;
        }
        // Lowers the badge of the tab this mail belongs to.
        if (mMailItemdata.MailMsgType == MailType.MAILTYPE_SYSTEM)
            ui_instance.SetSysTemMailCountsReduce();
        else
            ui_instance.SetFriendMailCountsReduce();
        ui_instance.ShowMailRewardTip(2f, "领取了" + mMailItemdata.MailGiftsCounts);
        // This comes last because it destroys this row's GameObject.
        ui_instance.RemoveItemByMsgId(mMailItemdata.MailMsgId);
    }
    /// <summary>
    /// The default sprite shows until the gift texture loads; an empty icon name skips the load.
    /// </summary>
    private void setItemTexture() {
        ItemTexDefaultSp.gameObject.SetActive(true);
        if (!string.IsNullOrEmpty(mMailItemdata.MailGiftsIconName))
            ResourceManager.Instance.CreateResource(mMailItemdata.MailGiftsIconName, OnTexLoad);
    }
    /// <summary>
    /// A null or non-texture result leaves mainTexture null, so the default sprite stays visible.
    /// </summary>
    private void OnTexLoad(string path, string name, object obj, object param) {
        ItemTexture.mainTexture = obj as UnityEngine.Texture;
        successTex = ItemTexture.mainTexture != null;
        ItemTexDefaultSp.gameObject.SetActive(!successTex);
    }
    private static void OnMsgBoxClosed(object par) {
        // 领取失败: 重新取该页的邮件
        friendMailItemSrc item = (friendMailItemSrc)par;
        if (item.mMailItemdata.MailMsgType == MailType.MAILTYPE_SYSTEM)
            item.ui_instance.OnClickSystemMailButton();
        else
            item.ui_instance.OnClickFriendsMailButton();
    }
}
