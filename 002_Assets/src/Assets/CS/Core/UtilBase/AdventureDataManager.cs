/*
 * Holds adventure records keyed by course id, each with its stages in list order, and answers
 * lookups by course id or stage id. Unknown course ids give null rather than throwing.
 */
using System.Collections.Generic;

// 副本数据: 每个副本(course)的关卡
public class AdventureInfoData
{
    public int AdventureID;
    public int SelectedStage;
    public List<StageInfo> Stages = new List<StageInfo>();

    public int getAdventureID()
    {
        return AdventureID;
    }
}

public class AdventureDataManager
{
    private static AdventureDataManager sInstance;
    public static AdventureDataManager Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new AdventureDataManager();
            return sInstance;
        }
    }

    private readonly Dictionary<int, AdventureInfoData> mAdventures = new Dictionary<int, AdventureInfoData>();

    // 最近一次 BuildInStageInfo 找到的关卡
    public StageInfo prepactStageInfo;

    /// <summary>
    /// Scans the stages of every adventure for the id. A later match overwrites an earlier one, so
    /// when several adventures hold the id, the one the dictionary enumerates last wins. If nothing
    /// matches, prepactStageInfo stays null.
    /// </summary>
    public void BuildInStageInfo(int stage_id)
    {
        prepactStageInfo = null;
        foreach (AdventureInfoData data in mAdventures.Values)
        {
            StageInfo stage = data.Stages.Find(s => s.ID == stage_id);
            if (stage != null)
                prepactStageInfo = stage;
        }
    }

    public bool Contains(int course_id)
    {
        return mAdventures.ContainsKey(course_id);
    }

    public AdventureInfoData GetAdventureInfoData(int course_id)
    {
        AdventureInfoData data;
        mAdventures.TryGetValue(course_id, out data);
        return data;
    }

    // 副本的最后一关
    public StageInfo getLastInCourse(int course_id)
    {
        AdventureInfoData data = GetAdventureInfoData(course_id);
        // Null when the course is unknown or has no stages; otherwise the final list entry.
        return data != null && data.Stages.Count > 0 ? data.Stages[data.Stages.Count - 1] : null;
    }
}
