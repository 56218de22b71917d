/*
 * Holds client-wide state in one lazily created CommonInfo, plus small holder classes for its
 * adventure target, gift, last-week and sub-UI fields. Other code reads and writes the public
 * fields directly, and nothing here validates them. Clear drops the single object, so the next
 * Instance read builds a fresh one with new holders and every other field at its default.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using High;
using BaseUtil;


public class GiftBagInfo
	{
	public enum GiftSource
		{
		Adventure,
		Rank
		}
	public GiftSource Source;
	public int AdventureID;
	public int StageIndex;
	public int Rank;
	public bool IsAdventureComplete;
	public long gift_mail_id;
	}
	
public class TargetAdvInfo
	{
	public ADV_TYPE AdvType;
	//通关前关数
	public int PassedLevelIndex;
	//通关可选主线关数
	public int MainLevelIndex;
	//赠送关数
	public int GiftAfterLevel;
	//活动id
	public int AdventureID;
	//活动名称
	public string AdventureName;
	//是否显示心脉
	public bool ShowHp;
	public bool Finished;
	}
	
public class LastWeekShowInfo
	{
	public bool isNeedShowXuanDong;
	public bool isNeedShowWuDong;
	}

public class UIStateInfo
{
    //当前子界面
    public SubUIItem sub_ui;
}

public class CommonInfo
    {
    static CommonInfo sIns = null;
	/// <summary>
	/// Private, so Instance is the only way to get an object. Only these four holder fields start
	/// non-null; the lists and other references start null.
	/// </summary>
	private CommonInfo()
		{
			TargetInfo = new TargetAdvInfo();
			GiftInfo = new GiftBagInfo();
			lastWeekInfo = new LastWeekShowInfo();
			sub_ui_info = new UIStateInfo();
		}
	
	public TargetAdvInfo TargetInfo; 
	
	public MainStageDesc selectAdventureDesc;
	
	public GiftBagInfo GiftInfo;

    public GameModeType curSelectGameModeType;

    public LastWeekShowInfo lastWeekInfo;

    public CumulativeRankData rank_data;

    public MainAdventureData main_data;

    public UIStateInfo sub_ui_info;

    public ReliveData relive_data;

    public BuyPropType buyPropType;

	/// <summary>
	/// Action name lists for idle, result, social and wedding poses stay null until other code
	/// assigns them.
	/// </summary>
	public List<string> IdleActions;
	public List<string> IdleLoverActions;
	public float IdleDeltaTime;
	
	public List<string> ResultPanleActionsMale;
	public List<string> ResultPanleActionsFemale;

    //社交动作
    public List<string> SocialActionsMale;
    public List<string> SocialActionsFemale;

    public List<string> WeddingPoseMale;
    public List<string> WeddingPoseFemale;

    public string VictoryResultActionMale;
    public string VictoryResultActionFemale;
    public string FailedResultActionMale;
    public string FailedResultActionFemale;

	public string EveryDayChallengeSongName;

	public bool IsLastWeekShowChecked;
    public bool IsLoginNoticeShowChecked;

    //下载的超时时间
    public float DownloadAbsoluteTimeOut;
    /// <summary>
    /// Plain floats with no logic here; their units are whatever the code writing them uses.
    /// </summary>
    public float ProgressTimeStamp;
    public float ProgressInterval;
	
	//大厅一页数量
	public int OnePageItemNumberInlobby;
	
	public bool EnterLobbyNeedQuerryFromServer;

	private int common_round_request_id;
	
	public bool IsthereNewActivity;
	public bool IsthereCanDrawActivity;
	
	public bool nowLocalContainsLastWeak;
	
	public LobbySubWindow mLobbySubWindowState;
	
	public List<RewardInfo> scoreLotteryItems;
	
	public  DANCEMODE_TYPE gameModeType;
	
	public bool IsNeedShowLoverClothsEff;
	
	   
    /// <summary>
    /// Created on the first read. References taken before Clear keep pointing to the old object.
    /// </summary>
    public static CommonInfo Instance
    {
        get
        {
            if (sIns == null)
            {
                sIns = new CommonInfo();
            }
            return sIns;
        }
    }

    // 下次取 Instance 时重新创建
    public void Clear()
    {
        sIns = null;
    }
}
public class GenderConverter
{
}
public class EvaluationTypeConverter
{
}
