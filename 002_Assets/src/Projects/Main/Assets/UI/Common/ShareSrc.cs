/*
 * Shares text or pictures to a friend or a circle through the platform SDK, and messages to one
 * player through the server. SharePhoto hides the listed buttons and shows a flash effect. It
 * renders the given cameras into one texture no taller than 640 pixels and encodes it as JPG. The
 * bytes are written to ScreenShot.jpg under persistentDataPath, read back and sent. ShareMessage
 * sends a title, a description and the message link URL. An image given only by URL is loaded
 * through ResourceManager before sending. Every platform send reports to OnShareCallback, which on
 * success calls the disable-button callback.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using MSDK;

using DataConfig;

public delegate void BeforeTakePhotoCallback();
public delegate void AfterTakePhotoCallback();
public delegate void DisableShareBtnCallback();

public class ShareSrc : MonoBehaviour
{
    /// <summary>
    /// Cap on screenshot height in pixels; shorter screens keep their own height.
    /// </summary>
    private const int MaxShootScreenHeight = 640;
    private const float PngToJpgQuality = 60;

    public enum ShareTo
    {
        Friend = 0,
        Circle,
    };

    public enum ShareTag
    {
        TAG_LEVEL_UP = 0,
        TAG_RESULT_BREAK,
        TAG_RANK,
        TAG_CHALL,
        TAG_CHALL_WIN,
        TAG_SEND_HEART,
        TAG_INVITE,
        TAG_FRD_BONUS,
        TAG_RANK_UP,
        TAG_CARD,
        TAG_ADVENTURE_FINISH,
        TAG_PATROL,
        TAG_WORLD_VS_RESULT,
        TAG_SCORE_LOTTERY,
        TAG_ASTROLOGY,
    }

    public enum ShareContent
    {
        LevelUp = 0,
        ResultBreak,
        MusicRank,
        Challenge,
        ChalWin,
        SendHeart,
        Invite,
        FriendBonus,
        RankUp,
        UserInfo,
        AdventureFinish,
        Patrol,
        WorldVSResult,
        ScoreLottery,
        Astrology,
    };
    public static string ShareResultBreakContent;
    public static string ShareRankFrdContent;
    public static string ShareRankGlobalContent;
    public static string ShareChallenge;
    public static string ShareChallengeWin;
    public static string ShareSendHeart;
    public static string ShareInvite;
    public static string ShareFriendBonus;
    public static string ShareRankUp;
    public static string ShareRankUpWeek;
    public static string ShareVideo;
    public static string ShareStationAllPass;
    public static string SharePatrol;
    public static string ShareScoreLottery;
    public static string ShareWorldMatchResult;

    public static string ShareLevelUpImgLink_d;
    public static string ShareResultBreakImgLink_d;
    public static string ShareRankImgLink_d;
    public static string ShareChallengeImgLink_d;
    public static string ShareChallengeWinImgLink_d;
    public static string ShareSendHeartImgLink_d;
    public static string ShareInviteImgLink_d;
    public static string ShareFriendBonusImgLink_d;
    public static string ShareRankUpImgLink_d;
    public static string ShareAdventureFinishImgLink_d;
    public static string SharePatrolImgLink_d;
    public static string ShareScoreLotteryImgLink_d;
    public static string ShareWorldVSResultImgLink_d;
    public static string ShareChallengeWinExt;
    /// <summary>
    /// Link sent by ShareMessage, set through the write-only MessageLinkUrl.
    /// </summary>
    private static string mMessageLinkUrl;
    private static string ShareImgPathInBundle;

    private static string SuffixIOSLow;
    private static string SuffixAndroid;
    private static string SuffixIOSHigh;
    
    public static string MessageLinkUrl
    {
        set { mMessageLinkUrl = value; }
        
    }
    private ShareContent mSharePhotoContent;

    public static string ShareTitle;
    public static string ShareLevelUpContent = null;

    /// <summary>
    /// Set in Awake; every photo share overwrites this one file.
    /// </summary>
    private static string ScreenShotFileName;
    private bool IsPicInBundle;
    private OnShareToOneCallback mShareToOneCallback;
	public Transform TakePhotoEffectTrans;
	private static ShareSrc instance;
	private List<Camera> TakePhotoCameras;

	private List<Transform> AllPanelBtns;
	private List<Transform> InvisibleBtns;
	private BeforeTakePhotoCallback mBeforeCallback;
	private AfterTakePhotoCallback mAfterCallback;
    private DisableShareBtnCallback mDisableBtnCallback;

    /// <summary>
    /// Target of the share in progress, kept in a field because the texture load callback reads it
    /// from here.
    /// </summary>
    private ShareTo mShareTo;
    private string mShareTag;
    private string mShareDesc;
    private float mTakePhotoDelay;

    // 读出本地图片后分享
    private void GetBytesFromJPG(string path)
    {
        // Synchronous read of the file that SaveAndShare has just written.
        _Share(mShareTo, System.IO.File.ReadAllBytes(path));
    }


    // 包里的分享图片加载好了
    public void OnLoaded(string path, string name, System.Object obj, System.Object param)
    {
        // Public entry for bundle image loads; it sends to the stored mShareTo.
        OnTexLoad(path, name, obj, param);
	}

    void Awake()
    {
        instance = this;
        // persistentDataPath is writable on device, so the screenshot can be saved there.
        ScreenShotFileName = Application.persistentDataPath + "/ScreenShot.jpg";
        ResetTakePhotoEffect();
	}


    // 拍照时藏起界面上的按钮
    private void SetBtnsVisible(bool b)
    {
        // When InitSharePhoto gave no list, nothing is hidden.
        if (InvisibleBtns == null)
            return;
        foreach (Transform btn in InvisibleBtns)
            btn.gameObject.SetActive(b);
	}

	void ResetTakePhotoEffect()
	{
        TakePhotoEffectTrans.gameObject.SetActive(false);
	}

    // 分享成功后分享按钮不再可按
    private void OnShareCallback(MSDK.eFlag flag)
    {
        // Only a success flag disables the share button; any other flag leaves it usable.
        if (flag == MSDK.eFlag.Succ && mDisableBtnCallback != null)
            mDisableBtnCallback();
    }

    public void SetDisableBtnCallback(DisableShareBtnCallback callback)
    {
        mDisableBtnCallback = callback;
    }

	/// <summary>
	/// Must be called before SharePhoto, which sorts and iterates TakePhotoCameras without a null
	/// check.
	/// </summary>
	public void InitSharePhoto(List<Camera> cameras, List<Transform> btnsToHide)
	{
        TakePhotoCameras = cameras;
        InvisibleBtns = btnsToHide;
	}
    // 经服务器分享给某个好友
    public void ShareMessageToSomeOne(long playerId, string title, string tag, string desc, string imageUrl, int act, OnShareToOneCallback callback,string messageExt = "")
    {
        mShareToOneCallback = callback;
        mShareTag = tag;
        mShareDesc = desc;
        msdk_share_content_to_server content = new msdk_share_content_to_server();
        content.player_id = playerId;
        content.title = title;
        content.tag = tag;
        content.desc = desc;
        content.image_url = imageUrl;
        content.act = act;
        content.message_ext = messageExt;
        CallCenter.Instance.GetModule<IAdventure>().ShareToOne(content, SharedToOne, playerId);
	}

    private void SharedToOne(CallCenter.ResultType res, int ret, string msg, System.Object param)
    {
        // A newer ShareMessageToSomeOne replaces the stored callback, so a late reply reaches the
        // newer one.
        if (mShareToOneCallback != null)
            mShareToOneCallback(res, ret, msg, param);
	}

    // 拍照分享: 藏起按钮, 相机按渲染顺序画到一张高不超过 MaxShootScreenHeight 的图上, 再分享截图
    public void SharePhoto(ShareTo to, string tag, ShareContent content, BeforeTakePhotoCallback beforeCallback, AfterTakePhotoCallback afterCallback)
    {
        mShareTo = to;
        mShareTag = tag;
        mSharePhotoContent = content;
        mBeforeCallback = beforeCallback;
        mAfterCallback = afterCallback;
        if (mBeforeCallback != null)
            mBeforeCallback();
        SetBtnsVisible(false);
        TakePhotoEffectTrans.gameObject.SetActive(true);

        // For example, a 1920x1080 screen gives height min(1080, 640) = 640 and width 1920 * 640 /
        // 1080 = 1137 under integer division, keeping the aspect ratio.
        int height = Mathf.Min(Screen.height, MaxShootScreenHeight);
        int width = Screen.width * height / Screen.height;
        // The render texture has a 24-bit depth buffer.
        RenderTexture rt = new RenderTexture(width, height, 24);
        // All cameras render into the same texture one after another, in the comparer's order, so
        // later ones draw over earlier ones.
        TakePhotoCameras.Sort(new CameraComparer());
        foreach (Camera cam in TakePhotoCameras)
        {
            cam.targetTexture = rt;
            cam.Render();
            cam.targetTexture = null;
        }
        // ReadPixels copies from the active render texture, so rt is made active first and cleared
        // afterwards.
        RenderTexture.active = rt;
        Texture2D tex = new Texture2D(width, height);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();
        RenderTexture.active = null;
        Destroy(rt);
        // OnScreenShootOver runs synchronously and encodes tex to JPG, so tex is destroyed only
        // after it returns.
        OnScreenShootOver(tex, null);
        Destroy(tex);
	}

    void ResetMsgBoxSharedFlag()
    {
        ShareBoxSrc.ResetSharedFlag();
    }
    // 文字分享, 链接是消息的链接地址
    public void ShareMessage(ShareTo to, string title, string desc, string tag, ShareContent content)
    {
        mShareTo = to;
        mShareTag = tag;
        mShareDesc = desc;
        ShareTitle = title;
        // Uses the string overload of _Share, which sends the link as the URL together with
        // ShareTitle and this description.
        _Share(to, mMessageLinkUrl);
    }
    
    // 截屏完成: 按钮放回, 分享截图
    void OnScreenShootOver(Texture2D tex2d, System.Object param)
    {
        // Buttons and effect are restored before the after-callback runs.
        SetBtnsVisible(true);
        ResetTakePhotoEffect();
        if (mAfterCallback != null)
            mAfterCallback();
        // Always passes a null URL; the texture's JPG bytes take the save-and-share path.
        Share(mShareTo, tex2d != null ? tex2d.EncodeToJPG() : null, null);
	}

    void Share(ShareTo to, byte[] imageBytes, string imageUrl)
    {
        // Bytes take priority; the URL is used only when no bytes are given.
        if (imageBytes != null)
            SaveAndShare(to, imageBytes);
        else
            DownloadAndShare(to, imageUrl);
	}

    void SaveAndShare(ShareTo to, byte[] imageBytes)
    {
        // Overwrites any earlier screenshot file.
        System.IO.File.WriteAllBytes(ScreenShotFileName, imageBytes);
        _SharePhoto(to, ScreenShotFileName);
    }

    void DownloadAndShare(ShareTo to, string imageUrl)
    {
        // mShareTo is stored because OnTexLoad, the load callback, reads it from the field.
        mShareTo = to;
        ResourceManager.Instance.CreateResource(imageUrl, OnTexLoad);
	}
    

    void OnTexLoad(string path, string name, System.Object obj, System.Object param)
    {
        // An object that is not a Texture2D becomes null bytes, which are passed on as they are.
        Texture2D tex = obj as Texture2D;
        _Share(mShareTo, tex != null ? tex.EncodeToJPG() : null);
	}


    void _Share(ShareTo to, byte[] imageBytes)
    {
        // The target goes to the platform call as an int: Friend is 0 and Circle is 1.
        WGPlatform.WGSendToFriendWithPhoto((int)to, imageBytes, OnShareCallback);
	}


    void _Share(ShareTo to, string imageUrl)
    {
        // Sends the static ShareTitle and the description stored by the last ShareMessage or
        // ShareMessageToSomeOne.
        WGPlatform.WGSendToFriend((int)to, ShareTitle, mShareDesc, imageUrl, OnShareCallback);
	}


    void _SharePhoto(ShareTo to, string localImageFilePath)
    {
        // The saved file is read back and its bytes are sent, so photo shares go through the byte
        // overload.
        mShareTo = to;
        GetBytesFromJPG(localImageFilePath);
    }

    public void HandleMessageExt(string messageExt)
    {
    }
    
}
