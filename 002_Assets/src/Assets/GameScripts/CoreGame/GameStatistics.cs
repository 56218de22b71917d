/*
 * Keeps score, HP and combo for one round. A judged note arrives through NoteResultEvent, takes
 * its base score from RESULT_SCORE plus item adjustments, and is fired as an activity into the
 * ActivityCategory base, which calls back OnNoticeActivity. A hit then fires Combo to add score. A
 * miss breaks the combo and costs HP. FillResult turns the counts into result-screen statistics
 * and a rank.
 */
using BaseUtilV2;

public class GameStatistics : ActivityCategory
{
    public float FeverTimeRatio;
    private int m_MaxCombo;
    private EncryptInt m_Score;
    private float m_HP;
    private CoreGame m_game;

    // 每种结果的基础分(按 NoteResult 取): NONE, Perfect1..4, Great, Miss
    public static readonly int[] RESULT_SCORE = { 0, 100, 90, 80, 70, 50, 0 };
    public const int MAX_HP = 100;
    // 每个 Miss 扣的血
    public const float MISS_HP = 10;
    // 评价: 平均每音符得分(满分 100)达到 RANK_PERCENT[i] 即为 EVALUATION_TYPE i
    private static readonly int[] RANK_PERCENT = { 0, 50, 60, 70, 80, 90, 100 };

    public GameStatistics(CoreGame game)
    {
        m_game = game;
        m_Score = new EncryptInt();
    }

    public int Score { get { return m_Score.Value; } }
    public float HP { get { return m_HP; } }
    public int MaxCombo { get { return m_MaxCombo; } }
    public int Combo { get { return GetCount(Activity.Combo); } }

    public int GetCount(Activity activity)
    {
        return GetCount((int)activity);
    }

    public void Init()
    {
        // Clearing the storage resets every count, including the running combo.
        m_Storage.Clear();
        m_MaxCombo = 0;
        m_Score.Value = 0;
        m_HP = MAX_HP;
        FeverTimeRatio = 1;
        // The subscription happens here, so Init must run once per round; a second call would add
        // the handler again and count each note twice.
        m_game.EventMng.NoteResultEvent += OnNoteResult;
    }

    private void OnNoteResult(GameNote note, NoteResult result, object param)
    {
        // Great and Perfect scores can be changed by items; a Miss keeps 0.
        int score = RESULT_SCORE[(int)result];
        if (result == NoteResult.NR_GREAT)
            m_game.EffectMng.handleGreatScore(ref score);
        else if (result != NoteResult.NR_MISS)
            m_game.EffectMng.handlePerfectScore(ref score);
        // Activity numbers follow NoteResult from Perfect1, so NR_PERFECT_1 maps to Perfect1 (0)
        // and NR_MISS to Miss (5). The score travels in data1.
        FireActivity((Activity)(result - NoteResult.NR_PERFECT_1), score, 0);
    }

    // 把音符统计, 连击, 分数和评价填进 CommonUIInfo.ResultInfo
    public void FillResult()
    {
        GameResult result = CommonUIInfo.Instance.ResultInfo;
        result.NoteResultStat = new System.Collections.Generic.Dictionary<NoteResult, int>();
        int notes = 0;
        int points = 0;
        // All six judgments count as notes, misses included. For example, Perfect1, Great and Miss
        // give 150 points over 3 notes, an average of 50.
        for (NoteResult r = NoteResult.NR_PERFECT_1; r <= NoteResult.NR_MISS; r++)
        {
            int count = GetCount((Activity)(r - NoteResult.NR_PERFECT_1));
            result.NoteResultStat[r] = count;
            notes += count;
            points += count * RESULT_SCORE[(int)r];
        }
        result.MaxCombo = m_MaxCombo;
        result.SongScore = Score;
        int percent = notes > 0 ? points / notes : 0;
        int rank = 0;
        // The rank is the highest step whose threshold the integer average reaches: 50 gives rank
        // 1, 89 gives 4 and 100 gives 6. With no notes the average is 0, which gives rank 0.
        while (rank + 1 < RANK_PERCENT.Length && percent >= RANK_PERCENT[rank + 1])
            rank++;
        m_game.EffectMng.handleRank(ref rank);
        result.GameRank = (EVALUATION_TYPE)rank;
    }

    protected override void OnNoticeActivity(int activity, ActivityCategory.ActData storage, ActivityCategory.FreshData fresh)
    {
        base.OnNoticeActivity(activity, storage, fresh);
        switch ((Activity)activity)
        {
            case Activity.Miss:
                ProcessHit(0, false);
                break;
            case Activity.Combo:
                // storage.Count is the Combo activity's stored count after this hit, and
                // fresh.Data1 is the score that ProcessHit fired.
                DoCombo(storage.Count, fresh.Data1);
                break;
            case Activity.NoteProcessed:
                break;
            default:
                ProcessHit(fresh.Data1, true);
                break;
        }
    }

    protected void FireActivity(Activity activity, int data1, int data2)
    {
        NoticeActivity((int)activity, data1, data2);
    }

    // 一个音符判定完: 命中则连击得分, 否则断连击扣血
    protected void ProcessHit(int score, bool hit)
    {
        // Perfect and Great fire Combo with their score; Miss resets the combo and costs MISS_HP.
        // Both paths then fire NoteProcessed.
        if (hit)
            FireActivity(Activity.Combo, score, 0);
        else
        {
            BreakCombo();
            LoseHP(MISS_HP);
        }
        FireActivity(Activity.NoteProcessed, 0, 0);
    }

    public void AddHP(int point)
    {
        // Clamped to MAX_HP: 95 + 100 gives 100.
        m_HP = System.Math.Min(m_HP + point, MAX_HP);
    }

    protected void LoseHP(float point)
    {
        // Items may change the loss first. HP then stops at 0, and items may adjust HP against
        // MAX_HP. With no items, ten misses take HP from 100 to 0.
        m_game.EffectMng.handleLoseBlood(ref point);
        m_HP = System.Math.Max(m_HP - point, 0);
        m_game.EffectMng.handleBlood(ref m_HP, MAX_HP);
    }

    public void AddScore(int point)
    {
        m_Score.Value = Score + point;
    }

    // 基础分乘连击倍率(道具可改)和 fever 倍率
    protected void DoCombo(int curcombo, int basescore)
    {
        if (curcombo > m_MaxCombo)
            m_MaxCombo = curcombo;
        float ratio = 1;
        m_game.EffectMng.handleComboRatio(ref ratio);
        // The product is truncated: base 90 with ratio 1.1 and fever 1.5 gives (int)148.5 = 148.
        AddScore((int)(basescore * ratio * FeverTimeRatio));
    }

    protected void BreakCombo()
    {
        // Removing the Combo entry restarts the count from zero on the next hit.
        m_Storage.Remove((int)Activity.Combo);
    }

    public enum Activity
    {
        Perfect1,
        Perfect2,
        Perfect3,
        Perfect4,
        Great,
        Miss,
        Combo,
        NoteProcessed
    }
}
