/*
 * Drives the world match lobby panel, which has three views: difficulty type buttons, a list of
 * rounds for the chosen type, and a check-in step that hands over to the prop-buying state. The
 * loader's OnEnterUI message starts it. It builds the type buttons, shows the Type view, requests
 * round data, and starts fetching finished versus results. Picking a type rebuilds the round rows
 * from the module's list. Picking a round checks the entry fee against the player's gold or
 * diamonds, then requests match type info again and enters only if that reply reports success.
 * While beginUpdate is set, Update requests the type info again every 60 seconds. Pending versus
 * results are shown one at a time, each step handing GoOnGetResultFromCache on as the
 * continuation.
 */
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

    /// <summary>
    /// The setter only stores the state and does not redraw anything, so every assignment in this
    /// class is followed by SwitchUIState.
    /// </summary>
    private WorldMatchUIState curWorldMatchUIState
    {
        set
        {
            mCurWorldMatchUIState = value;
        }
    }

    public void OnEnterUI(PanelPrefabComplexParamLoader loader)
    {
        mMain = loader.uiRoot;
        ParseCfgXml();
        // There is one button per difficulty, and slot i gets WorldMatchDiffType i+1. FreshUI
        // relies on this order when it writes the newbie, superior and master counts to slots 0, 1
        // and 2.
        typeItems = new WorldMatchTypeItem[3];
        for (int i = 0; i < typeItems.Length; i++)
        {
            typeItems[i] = NGUITools.AddChild(typeInner, (GameObject)Resources.Load("UI/WorldMatch/WorldMatchTypeItem")).GetComponent<WorldMatchTypeItem>();
            typeItems[i].itemDiffType = (WorldMatchDiffType)(i + 1);
            typeItems[i].selectMatchTypeHandler = OnTypeItemSelected;
        }
        // Starts as an empty array, so the destroy loop in OnTypeSelect has nothing to remove on
        // the first selection.
        roundItems = new WorldMatchRoundItem[0];
        curWorldMatchUIState = WorldMatchUIState.Type;
        SwitchUIState();
        // This first refresh uses whatever type info the module already holds. The callback of the
        // round-list request refreshes the panel again.
        FreshUI();
        beginUpdate = true;
        lastUpdateDataTm = Time.time;
        CallCenter.Instance.GetModule<IWorldMatch>().RequestWorldRoundInfoList(FreshUI);
        CheckBanlancedVSResult();
    }

    private void OnWorldMatchScoreChanged(int worldMatchScore)
    {
        scoreLabel.text = worldMatchScore.ToString();
    }

    public void OnLeaveUI()
    {
        beginUpdate = false;
    }

    private void OnReturnBackHandler()
    {
        OnChangeToRound();
    }

    private void OnBackToType()
    {
        OnChangeToType();
    }

    private void OnBackToLobby()
    {
        SwitchStateHelper.SwitchState(MainStateManager.State.Lobby, null);
    }

    private void ReadToSwitchToLobby(MainStateManagerImpl.OpType opType, MainStateManagerImpl.SwitchOpFinishDelegate cb)
    {
        // 回大厅后再进世界赛从选类型开始
        beginUpdate = false;
        CommonUIInfo.Instance.worldMatchUIState = WorldMatchUIState.Type;
        if (cb != null)
            cb();
    }

    private void SwitchUIState(bool quietly = true)
    {
        // Type and Round are shown one at a time, and in the CheckIn state both views are hidden.
        typeInner.SetActive(mCurWorldMatchUIState == WorldMatchUIState.Type);
        roundInnder.SetActive(mCurWorldMatchUIState == WorldMatchUIState.Round);
        // The state is mirrored into CommonUIInfo. ReadToSwitchToLobby resets that copy to Type.
        CommonUIInfo.Instance.worldMatchUIState = mCurWorldMatchUIState;
    }

    private void OnChangeToRound()
    {
        curWorldMatchUIState = WorldMatchUIState.Round;
        SwitchUIState(false);
    }

    private void OnChangeToType()
    {
        curWorldMatchUIState = WorldMatchUIState.Type;
        SwitchUIState(false);
    }

    private void OnTypeSelect()
    {
        // Rows from the previously selected type are destroyed before the new list is built, so
        // they don't pile up under roundInnder.
        foreach (WorldMatchRoundItem item in roundItems)
            Destroy(item.gameObject);
        List<WorldMatchInfoData> rounds = CallCenter.Instance.GetModule<IWorldMatch>().GetWorldRoundInfoByType(curSelectDiffType);
        roundItems = new WorldMatchRoundItem[rounds.Count];
        for (int i = 0; i < rounds.Count; i++)
        {
            roundItems[i] = NGUITools.AddChild(roundInnder, (GameObject)Resources.Load("UI/WorldMatch/WorldMatchRoundItem")).GetComponent<WorldMatchRoundItem>();
            roundItems[i].roundData = rounds[i];
            roundItems[i].selectMatchRoundHandler = OnRoundItemSelected;
        }
        OnChangeToRound();
    }

    private void SelectRoundHandler(WorldMatchInfoData data)
    {
        // 报名费: moneyType 1 金币, 其他为钻石
        MobileCharInfo info = DataManager.Instance.CharInfo;
        // Only one of the two flags can be set, because moneyType is either 1 or not. Example:
        // moneyType 1, admission 500, game_money 300 sets bUnEnoughGold, and the gold message is
        // shown.
        bUnEnoughGold = data.moneyType == 1 && info.game_money < data.admission;
        bUnEnoughMoney = data.moneyType != 1 && info.diamond < data.admission;
        if (bUnEnoughGold || bUnEnoughMoney)
        {
            PopMessageBox();
            return;
        }
        // Even when the player can pay, entry still waits on a fresh server reply.
        CheckMatchHasOpen(data);
    }

    private void SuccessEnterIn(WorldMatchInfoData data)
    {
        IWorldMatch wm = CallCenter.Instance.GetModule<IWorldMatch>();
        wm.curDiffType = data.difficulty;
        wm.curRoundId = data.id;
        curWorldMatchUIState = WorldMatchUIState.CheckIn;
        SwitchUIState();
        // difficulty is a 1-based index into tipsList. With three tips, difficulty 2 shows
        // tipsList[1], and difficulty 4 shows an empty text.
        desLabel.text = data.difficulty <= tipsList.Count ? tipsList[data.difficulty - 1] : "";
        // The current state is pushed so it can be returned to. OnSwitchPropResult sends the panel
        // back to the Round view on any failure.
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.BuyInGamePropUI, OnSwitchPropResult);
    }

    private void CheckMatchHasOpen(WorldMatchInfoData data)
    {
        // 重新取赛事信息: 服务器答复成功即开放
        IWorldMatch wm = CallCenter.Instance.GetModule<IWorldMatch>();
        wm.RequstWorldMatchTypeInfo(delegate()
        {
            // The decision uses the reply that was just fetched. A null reply or any non-success
            // Ret blocks entry.
            if (wm.GetWorldMatchTypeInfo() != null && wm.GetWorldMatchTypeInfo().Ret == (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
                SuccessEnterIn(data);
            else
                MessageBox.Alert("", "世界大赛暂未开放");
        });
    }

    private void OnSwitchPropResult(CallCenter.ResultType result, int errorCode)
    {
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            OnReturnBackHandler();
    }

    private void OpenScoreShopHandler()
    {
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.ScoreMall, null);
    }

    private void Update()
    {
        // 每分钟刷新一次赛事信息
        if (beginUpdate && Time.time - lastUpdateDataTm > 60f)
        {
            lastUpdateDataTm = Time.time;
            CallCenter.Instance.GetModule<IWorldMatch>().RequstWorldMatchTypeInfo(FreshUI);
        }
    }

    private void FreshUI()
    {
        ReplyWorldMatchTypeResultMsg info = CallCenter.Instance.GetModule<IWorldMatch>().GetWorldMatchTypeInfo();
        if (info != null)
        {
            // This array order must match the difficulty order given to typeItems in OnEnterUI.
            int[] counts = { info.newbiePlayerCount, info.superiorPlayerCount, info.masterPlayerCount };
            for (int i = 0; i < typeItems.Length; i++)
                typeItems[i].matchPeasonNum = counts[i];
            // GoOnGetResultFromCache writes the same label and flag, so whichever of the two runs
            // last decides what is shown.
            matchResultListLabel.text = info.resultListCount.ToString();
            listNumObj.SetActive(info.resultListCount > 0);
        }
        // The score label is refreshed even when no type info has arrived yet.
        OnWorldMatchScoreChanged(DataManager.Instance.CharInfo.worldMatchScore);
    }

    private void OpenMatchListHandler()
    {
        SwitchStateHelper.SwitchStateAndPushOld(MainStateManager.State.WorldMatchList, null);
    }

    private void ParseCfgXml()
    {
        // 各难度的说明, 一个 Tip 一个难度
        tipsList = new List<string>();
        // A relative path, resolved against the process working directory. If the file is missing,
        // tipsList stays empty and every description is blank.
        string file = System.IO.Path.Combine("Data", "WorldMatchCfg.xml");
        if (!System.IO.File.Exists(file))
            return;
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.Load(file);
        // "//Tip" matches Tip elements at any depth, in document order. That order is what maps
        // each tip to a difficulty.
        foreach (System.Xml.XmlNode node in doc.SelectNodes("//Tip"))
            tipsList.Add(node.InnerText);
    }

    public void CheckBanlancedVSResult()
    {
        CallCenter.Instance.GetModule<IWorldMatch>().GetVersusList(OnGetVsResult, null);
    }

    private void OnGetVsResult(CallCenter.ResultType result, int errorCode, VersusListUIResult mVersusListResult, object param)
    {
        // If the list request fails, nothing is popped and the counter label keeps its earlier
        // value.
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS)
            return;
        GoOnGetResultFromCache();
    }

    private void GoOnGetResultFromCache()
    {
        // 已结束的对战一个个弹出结果
        List<long> ids = CallCenter.Instance.GetModule<IWorldMatch>().MyVersusResultsMsg.versusResultIdsInfos;
        matchResultListLabel.text = ids.Count.ToString();
        listNumObj.SetActive(ids.Count > 0);
        if (ids.Count > 0)
            CallCenter.Instance.GetModule<IWorldMatch>().GetVersusResultFromServer(ids[0], OnReceiveVersusResult, ids[0]);
    }

    private void OnReceiveVersusResult(CallCenter.ResultType result, int errorCode, VersusResultDataInfo msgBanlancedResult, object param)
    {
        // A failed fetch ends the chain and leaves the id in the cache.
        if (result != CallCenter.ResultType.SUCCEED || errorCode != (int)MOBILE_SERVER_RESULT.MOBILE_SUCCESS || msgBanlancedResult == null)
            return;
        // The id is removed before this method is registered as the continuation, so the next call
        // fetches a different result.
        CallCenter.Instance.GetModule<IWorldMatch>().RemoveResultItemById((long)param);
        CallCenter.Instance.GetModule<IWorldMatchResult>().SetVSData(GoOnGetResultFromCache, msgBanlancedResult, false);
        CommonUIInfo.Instance.IsPopedVSResult = true;
        SwitchStateHelper.SwitchState(MainStateManager.State.WorldMatchResult, null);
    }

    private void PopMessageBox()
    {
        // The gold flag is checked first. Both flags are then cleared so a later round starts
        // fresh.
        MessageBox.Alert("", bUnEnoughGold ? "金币不足" : "钻石不足");
        bUnEnoughGold = false;
        bUnEnoughMoney = false;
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

    /// <summary>
    /// Back from Round goes to Type, and back from CheckIn goes to Round. In the Type view nothing
    /// happens.
    /// </summary>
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
