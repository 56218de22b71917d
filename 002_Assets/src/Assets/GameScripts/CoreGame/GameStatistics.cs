using BaseUtilV2;

public class GameStatistics : ActivityCategory
{
    public float FeverTimeRatio;
    private int m_MaxCombo;
    private EncryptInt m_Score;
    private float m_HP;
    private CoreGame m_game;

    public GameStatistics(CoreGame game)
    {
    }

    public void Init()
    {
    }

    public void FillResult()
    {
    }

    protected override void OnNoticeActivity(int activity, ActivityCategory.ActData storage, ActivityCategory.FreshData fresh)
    {
    }

    protected void FireActivity(Activity activity, int data1, int data2)
    {
    }

    protected void ProcessHit(int score, bool hit)
    {
    }

    public void AddHP(int point)
    {
    }

    protected void LoseHP(float point)
    {
    }

    public void AddScore(int point)
    {
    }

    protected void DoCombo(int curcombo, int basescore)
    {
    }

    protected void BreakCombo()
    {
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
