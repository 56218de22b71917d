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

    private ShareTo mShareTo;
    private string mShareTag;
    private string mShareDesc;
    private float mTakePhotoDelay;

    private void GetBytesFromJPG(string path)
    {
    }


    public void OnLoaded(string path, string name, System.Object obj, System.Object param)
    {
	}

    void Awake()
    {

	}


    private void SetBtnsVisible(bool b)
    {

	}

	void ResetTakePhotoEffect()
	{
	}

    private void OnShareCallback(MSDK.eFlag flag)
    {
    }

    public void SetDisableBtnCallback(DisableShareBtnCallback callback)
    {
    }

	public void InitSharePhoto(List<Camera> cameras, List<Transform> btnsToHide)
	{
	}
    public void ShareMessageToSomeOne(long playerId, string title, string tag, string desc, string imageUrl, int act, OnShareToOneCallback callback,string messageExt = "")
    {
	}

    private void SharedToOne(CallCenter.ResultType res, int ret, string msg, System.Object param)
    {
	}

    public void SharePhoto(ShareTo to, string tag, ShareContent content, BeforeTakePhotoCallback beforeCallback, AfterTakePhotoCallback afterCallback)
    {
	}

    void ResetMsgBoxSharedFlag()
    {
    }
    public void ShareMessage(ShareTo to, string title, string desc, string tag, ShareContent content)
    {
    }
    
    void OnScreenShootOver(Texture2D tex2d, System.Object param)
    {

	}

    void Share(ShareTo to, byte[] imageBytes, string imageUrl)
    {
	}

    void SaveAndShare(ShareTo to, byte[] imageBytes)
    {

    }

    void DownloadAndShare(ShareTo to, string imageUrl)
    {
	}
    

    void OnTexLoad(string path, string name, System.Object obj, System.Object param)
    {
	}


    void _Share(ShareTo to, byte[] imageBytes)
    {
	}


    void _Share(ShareTo to, string imageUrl)
    {
	}


    void _SharePhoto(ShareTo to, string localImageFilePath)
    {
    }

    public void HandleMessageExt(string messageExt)
    {
    }
    
}
