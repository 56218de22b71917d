using System.Collections.Generic;

public class InGameEffectMng : CoreGameComponent
{
    private Dictionary<InGameEffectType, InGameEffectBase> m_Effects;
    private CoreGame m_Game;

    public event AfterFillResult AfterFillResultEvent;

    public event OnBloodRefresh BloodRefreshEvent;

    public event OnComboRatio ComboRatioEvent;

    public event OnGameEnd GameEndEvent;

    public event OnGetRank GetRankEvent;

    public event OnGreatScore GreatScoreEvent;

    public event OnNoteResult NoteResultEvent;

    public event OnSongScoceAddScore SongScoreAddScoreEvent;

    public event OnSongScoreAddRatio SongScoreAddRatioEvent;

    public event OnLoseBlood NoLoseBloodEvent;

    public event OnLoseBlood ReduceLoseBloodEvent;

    public event OnPerfectScore PerfectScoreEvent;

    public InGameEffectMng(CoreGame game)
    {
    }

    public void FillUsedEffectItem()
    {
    }

    public void GameEnd()
    {
    }

    public void handleBlood(ref float cur_blood, int max_blood)
    {
    }

    public void handleComboRatio(ref float ratio)
    {
    }

    public void handleGreatScore(ref int score)
    {
    }

    public void handleLoseBlood(ref float lose_blood)
    {
    }

    public void handleNoteResult(ref NoteResult result)
    {
    }

    public void handlePerfectScore(ref int score)
    {
    }

    public void handleRank(ref int rank)
    {
    }

    public void handleResultInfo()
    {
    }

    public void Init()
    {
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
    }

    public delegate void AfterFillResult();

    public delegate void OnBloodRefresh(ref float cur_blood, int max_boold);

    public delegate void OnComboRatio(ref float ratio);

    public delegate void OnGameEnd();

    public delegate void OnGetRank(ref int rank);

    public delegate void OnGreatScore(ref int score);

    public delegate void OnLoseBlood(ref float lose_blood);

    public delegate void OnNoteResult(ref NoteResult result);

    public delegate void OnPerfectScore(ref int score);

    public delegate void OnSongScoceAddScore(ref int score);

    public delegate void OnSongScoreAddRatio(ref float ratio);
}
