/*
 * Holds the setup for the next game and loads its level in two stages. LoadLevel sets
 * BeginLoadLevel and requests Level/<ID>.txt, so the first OnLevelLoad reads a three-line
 * descriptor: stage file, operate type and condition. A later OnLevelLoad with BeginLoadLevel
 * false, such as GameLogic's read of the stage file, parses the text into a LevelInfo. A null
 * asset at either stage shows an alert whose OK clears the loaded state and returns to the lobby.
 */
using System.Collections.Generic;
using DataConfig;

/// <summary>
/// A condition type plus its string parameters, as read from the third descriptor line.
/// </summary>
public class ConditionInfo
{
    public ConditionType Type;
    public List<string> Params;

    public ConditionInfo()
    { }

    /// <summary>
    /// Copy constructor that gives the copy its own Params list, so editing one leaves the other
    /// unchanged. other.Params must not be null.
    /// </summary>
    public ConditionInfo(ConditionInfo other)
    {
        Type = other.Type;
        Params = new List<string>(other.Params);
    }

};

// 游戏设置, 包括难度等
public class GameStartInfo
{
    public GameDiffcult Diffcult;
    public ConditionInfo CondInfo;
    public OperateType NoteOperateType;
    public int LevelIndex;
    public string StageFileName;
    public int AdventureID;
    public string AdventureName;
    public string record_file_name;

    public ChallengeType    challenge_type;
    public string           challenge_source_file;
    public PlayerSaveBuffer be_challenge_player_buffer;

    /// <summary>
    /// Write-only property; only LoadLevel reads the stored ID, to form the resource name.
    /// </summary>
    public int LevelID
    {
        set { m_LevelID = value; }
    }

    LevelInfo m_LevelInfo;
    string LevelAsset = "";

    bool IsLevelLoaded = false;
    bool BeginLoadLevel = false;
    bool IsLevelParsed = false;
    int m_LevelID;

    // mode
    public int GameModeType;
    public WorldMatchAuxDisplayInfo worldMatchInvitedPartnersInfo;

    public List<PlayerInfo> player_list;
    public List<PlayerInfo> challenge_partner_list;
    public int rival_score;
    public List<InGameEffectData> PlayerEquippedItems;

    int _DownloadRetryCounter;

    public LevelInfo Level { get { return m_LevelInfo; } }

    // 按关卡 ID 经 ResourceManager 读关卡 (Data/Level/<ID>.txt), 读到后交给 OnLevelLoad
    public void LoadLevel()
    {
        // Tells OnLevelLoad that the next asset is the descriptor, not stage data.
        BeginLoadLevel = true;
        ResourceManager.Instance.CreateResource("local:Level/" + m_LevelID + ".txt", OnLevelLoad);
    }

    // 关卡文件已加载: 按 ID 读的关卡每行一项: 关卡文件, 操作方式, 过关条件 (类型 参数...); 关卡文件解析出音符; 没有文件则提示后退出
    public void OnLevelLoad(string path, string name, object obj, object param)
    {
        // A null object counts as failure at both stages.
        IsLevelLoaded = obj != null;
        if (!IsLevelLoaded)
        {
            OnLevelLoadFailedExitBack();
            return;
        }
        // The asset is kept as text through ToString at both stages.
        LevelAsset = obj.ToString();
        if (BeginLoadLevel)
        {
            BeginLoadLevel = false;
            // For example, the lines "a.txt", "Ball" and "Score 100000" give StageFileName a.txt,
            // NoteOperateType Ball, Type Score and Params [100000]. Trim removes a trailing
            // carriage return. Fewer than three lines, or a name not in the enum, throws.
            string[] lines = LevelAsset.Split('\n');
            StageFileName = lines[0].Trim();
            NoteOperateType = (OperateType)System.Enum.Parse(typeof(OperateType), lines[1].Trim());
            CondInfo = new ConditionInfo();
            // The line is split on single spaces, so two spaces in a row produce an empty
            // parameter.
            CondInfo.Params = new List<string>(lines[2].Trim().Split(' '));
            CondInfo.Type = (ConditionType)System.Enum.Parse(typeof(ConditionType), CondInfo.Params[0]);
            // Removes the type name so that Params holds only its arguments.
            CondInfo.Params.RemoveAt(0);
            // Returns without building a LevelInfo; Level stays null until the stage text arrives
            // in a second call.
            return;
        }
        // Second stage: the whole text is handed to LevelInfo and Level becomes available.
        m_LevelInfo = new LevelInfo(LevelAsset);
        IsLevelParsed = true;
    }

    void OnExitBack(object obj)
    {
        clearSomeDirtyData();
        SwitchStateHelper.SwitchState(MainStateManager.State.Lobby, null);
    }

    void SwitchToWorldMatchRound()
    {
        clearSomeDirtyData();
        SwitchStateHelper.SwitchState(MainStateManager.State.WorldMatch, null);
    }

    void OnLevelLoadFailedExitBack()
    {
        // OK on this alert runs OnExitBack, which clears the loaded state and switches to the
        // lobby.
        MessageBox.Alert("", "关卡加载失败", OnExitBack, null);
    }

    // 清掉上一局的关卡数据
    public void clearSomeDirtyData()
    {
        // Only the loaded-level state is reset. Settings such as difficulty, stage file name and
        // player lists keep their values.
        m_LevelInfo = null;
        LevelAsset = "";
        IsLevelLoaded = false;
        BeginLoadLevel = false;
        IsLevelParsed = false;
        _DownloadRetryCounter = 0;
    }
}
