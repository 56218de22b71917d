using UnityEngine;
using System.Collections.Generic;
using MSDK;
using Mimemex.Msg;

using BaseServer;
using HRS.Message;
using BaseUtil;

public class BuyInGamePropPanelScr : MonoBehaviour
{
    public static bool IsInStartAnimationState = false;
    public LobbyMain LobbyMainScr;
    public CommonTopBar CommonTopBarScr;
    public BuyPropsSrc BuyPropScr;
    public Transform StartGameButton;
    public List<InvitedSrc> InvitedPlayerScr;
    public List<TweenAlpha> twAlphas;
    public TweenPosition twPosScr;
   

    private UIPanel mPanel;

    void Start()
    {
    }
	// Update is called once per frame
	void Update ()
    {
	}

    void OnEnable()
    {
    }

    void OnEnterUI()
    {
    }

    void OnLeaveUI()
    {
    }

    public void OnBackClicked()
    {
    }

    private void OnBackEnd()
    {
    }

    private static void OnBackClickedCallBack(object par)
    {
    }

    public void OnClickStart()
    {
    }
    //检测匹配是否开启.
    void SuccessCheckHasOpen()
    {
    }

    private static void SuccessCheckHasOpenFunc(object param)
    {
    }

    private static void RequestFunc(object param)
    {
    }
    void CheckMatchHasOpen()
    { 
    }
    void OnSwitchPropResult(CallCenter.ResultType result, int errorCode)
    {
    }

    void OnSwitchResult(CallCenter.ResultType result, int errorCode)
    {       
    }

    private void DoStartGame(object param)
    {
    }

    //获取对战的好友的头像图片.
    private void FillInvitePartnerAvatar(Dictionary<long, AvatarInfo> invitePartnerAvatarInfos)
    {
    }
    
    public void OnStartAdvResult(int ret, StartAdventureEnterGame adventureData,
        Dictionary<long, AvatarInfo> invitePartnerAvatarInfos) //返回的game_start_info
    {          
        
	}
    #region 设置关卡目标
    void GetFreeModeInfo()
    {
    }
    void GetWeekChalAdvInfo()
    {
    }

    void OnLevelBaseInfoLoaded(LevelBaseInfo levelInfo)
    {
    }

    void SetGameStartInfoFromLevelBaseInfo(GameStartInfo info, LevelBaseInfo levelBaseInfo, WeeklyChallengeLevelInfo weeklyChallengeLevelInfo)
    {
    }

    void SetLoadingInfoFromLevelBaseInfo(LevelBaseInfo levelBaseInfo, WeeklyChallengeLevelInfo weeklyChallengeLevelInfo)
    {
    }

    void SetGameStartInfoFromStage(GameStartInfo info, StageInfo stage)
    {
    }

    void SetLoadingInfoFromStage(StageInfo stage)
    {
    }

    void SetStartGameInfo(GameStartInfo info)
    {
    }
    #endregion

    void StartGame()
    {
    }
}
