using System.Collections.Generic;
using UnityEngine;

public class WorldMatchPanelUI : MonoBehaviour
{
    public GameObject roundInnder;
    public GameObject typeInner;
    public GameObject listNumObj;
    public UILabel matchResultListLabel;
    public UILabel scoreLabel;
    public UILabel desLabel;
    public GameObject xuanbaoerObj;
    public GameObject dujiaoshouObj;
    public Transform scoreLabelObj;

    private WorldMatchRoundItem[] roundItems;
    private WorldMatchTypeItem[] typeItems;
    private LobbyMain mMain;
    private List<string> tipsList;
    private float lastUpdateDataTm;
    private bool beginUpdate;
    private bool bUnEnoughMoney;
    private bool bUnEnoughGold;
    private WorldMatchUIState mCurWorldMatchUIState;
    private WorldMatchDiffType curSelectDiffType;

    private WorldMatchUIState curWorldMatchUIState
    {
        set
        {
            mCurWorldMatchUIState = value;
        }
    }

    public void OnEnterUI(PanelPrefabComplexParamLoader loader)
    {
    }

    private void OnWorldMatchScoreChanged(int worldMatchScore)
    {
    }

    public void OnLeaveUI()
    {
    }

    private void OnReturnBackHandler()
    {
    }

    private void OnBackToType()
    {
    }

    private void OnBackToLobby()
    {
    }

    private void ReadToSwitchToLobby(MainStateManagerImpl.OpType opType, MainStateManagerImpl.SwitchOpFinishDelegate cb)
    {
    }

    private void SwitchUIState(bool quietly = true)
    {
    }

    private void OnChangeToRound()
    {
    }

    private void OnChangeToType()
    {
    }

    private void OnTypeSelect()
    {
    }

    private void SelectRoundHandler(WorldMatchInfoData data)
    {
    }

    private void SuccessEnterIn(WorldMatchInfoData data)
    {
    }

    private void CheckMatchHasOpen(WorldMatchInfoData data)
    {
    }

    private void OnSwitchPropResult(CallCenter.ResultType result, int errorCode)
    {
    }

    private void OpenScoreShopHandler()
    {
    }

    private void Update()
    {
    }

    private void FreshUI()
    {
    }

    private void OpenMatchListHandler()
    {
    }

    private void ParseCfgXml()
    {
    }

    public void CheckBanlancedVSResult()
    {
    }

    private void OnGetVsResult(CallCenter.ResultType result, int errorCode, VersusListUIResult mVersusListResult, object param)
    {
    }

    private void GoOnGetResultFromCache()
    {
    }

    private void OnReceiveVersusResult(CallCenter.ResultType result, int errorCode, VersusResultDataInfo msgBanlancedResult, object param)
    {
    }

    private void PopMessageBox()
    {
    }

    private void OnRoundItemSelected(WorldMatchInfoData d)
    {
        SelectRoundHandler(d);
    }

    private void OnTypeItemSelected(WorldMatchDiffType diffType)
    {
        curSelectDiffType = diffType;
        OnTypeSelect();
    }

    private void OnReturnButtonClick()
    {
        if (mCurWorldMatchUIState == WorldMatchUIState.Round)
        {
            OnBackToType();
        }
        else if (mCurWorldMatchUIState == WorldMatchUIState.CheckIn)
        {
            OnReturnBackHandler();
        }
    }

    private void OnClearCacheConfirm(object par)
    {
        PathCachManager.ClearCache();
    }

    private void OnBackToLobbyConfirm(object par)
    {
        OnBackToLobby();
    }
}
