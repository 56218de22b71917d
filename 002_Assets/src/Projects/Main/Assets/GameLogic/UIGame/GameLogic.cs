using System.Collections.Generic;

using UnityEngine;

using VelneVia.Services;
using DataConfig;
using Core;
using MSDK;

public class GameLogic : MonoBehaviour
{
    IGame m_Game;
    bool hasRequestGameResult = false;

    private bool mIsInitEnd = false;

    private List<GameObject> disabledInGame = new List<GameObject>();

    private bool WaitingForTouch = true;

    public GameObject m_loading_icon;

    void EnableImmortalObject(bool bEnable)
    {
	}
	
	void Start()
	{
	}
	
	void OnDestroy()
	{
	}

    void FixedUpdate()
    {
    }
	void Update()
	{
	}

    void RequestGameResult()
    {
    }

    void OnGameResultReply(CallCenter.ResultType result, int errorCode, ReplyGameResultReply gameResult)
    {
    }

    void LateUpdate()
    {
	}

    public void GamePause()
    {
    }

    public void ShowEmptyClick(bool show, Vector2 pos)
    {
	}

    public void EmptyDrag(Vector2 pos)
    {
    }

    public void OnPlayerPress(bool is_press)
    {
    }

    public void OnPlayerDrag()
    {
    }

    void OnApplicationPause()
    {
    }

    void OnApplicationFocus(bool focusStatus)
    {
    }

    private void ResultDataErrorClickOK(object param)
    {
    }

    private void RequestChallengeResult()
    {
    }

    private void sendChallengeGameResultToServer()
    {
    }

    private void sendRespondChallengeResultToServer()
    {
    }

    private void OnChallengeGameResultReply(int ret, LevelUpData level_up_data, bool is_new_record, int friend_point, int gold, int exp, ReplayChallengeGameResultReply challenge_result)
    {
    }

    private void OnRespondChallengeGameResultReply(int ret, LevelUpData level_up_data, bool is_new_record, int friend_point, int gold, int exp,
    ReplayRespondChallengeResultReply respond_challenge_result)
    {
    }

    private void RequestWorldVSResult()
    {
    }

    private void WorldVSResultDataErrorClickOK(object param)
    {
    }

    private void sendWorldVSResultToServer()
    {
    }

    private void OnWorldMatchResultReply(int ret, ReplyWorldVSResultReply worldVS_result)
    {
    }
}
