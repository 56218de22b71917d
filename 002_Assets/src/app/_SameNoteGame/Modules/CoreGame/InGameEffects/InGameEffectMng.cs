/*
 * Builds the item effects of a game and provides the hook points they change. Init creates one
 * effect object per item type found in the equipped items; its constructor subscribes it to one of
 * the events here, and every item of the type is added to it. Values are then passed by reference
 * through the handle methods, which raise the matching event and let each subscribed effect
 * rewrite the value. FillUsedEffectItem rebuilds the used-item list, and handleResultInfo applies
 * the song score bonus.
 */
using System.Collections.Generic;

public class InGameEffectMng : CoreGameComponent
{
    private Dictionary<InGameEffectType, InGameEffectBase> m_Effects;
    private CoreGame m_Game;

    /// <summary>
    /// Raised after the song score bonus is applied.
    /// </summary>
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
        m_Game = game;
        m_Effects = new Dictionary<InGameEffectType, InGameEffectBase>();
    }

    // 用过的道具填进结果
    public void FillUsedEffectItem()
    {
        // A new list on each call, so repeated calls do not duplicate entries.
        CommonUIInfo.Instance.ResultInfo.UsedEffectItem = new List<InGameEffectData>();
        foreach (InGameEffectBase effect in m_Effects.Values)
            effect.FillUsedItem();
    }

    public void GameEnd()
    {
        if (GameEndEvent != null)
            GameEndEvent();
    }

    public void handleBlood(ref float cur_blood, int max_blood)
    {
        if (BloodRefreshEvent != null)
            BloodRefreshEvent(ref cur_blood, max_blood);
    }

    public void handleComboRatio(ref float ratio)
    {
        if (ComboRatioEvent != null)
            ComboRatioEvent(ref ratio);
    }

    public void handleGreatScore(ref int score)
    {
        if (GreatScoreEvent != null)
            GreatScoreEvent(ref score);
    }

    public void handleLoseBlood(ref float lose_blood)
    {
        // No-lose-blood handlers run first, and the reduce handlers work on the value they leave.
        if (NoLoseBloodEvent != null)
            NoLoseBloodEvent(ref lose_blood);
        if (ReduceLoseBloodEvent != null)
            ReduceLoseBloodEvent(ref lose_blood);
    }

    public void handleNoteResult(ref NoteResult result)
    {
        // Handlers run in subscription order, which follows the order in which types first appear
        // in the equipped items, and each sees the value the previous one left; a miss becomes a
        // great and then a perfect only if the miss-to-great item came first.
        if (NoteResultEvent != null)
            NoteResultEvent(ref result);
    }

    public void handlePerfectScore(ref int score)
    {
        if (PerfectScoreEvent != null)
            PerfectScoreEvent(ref score);
    }

    public void handleRank(ref int rank)
    {
        if (GetRankEvent != null)
            GetRankEvent(ref rank);
    }

    // 结果已填好: 道具加成歌曲得分, 不计道具的分数记为 NakedScore
    public void handleResultInfo()
    {
        GameResult result = CommonUIInfo.Instance.ResultInfo;
        int score = result.SongScore;
        // Example: a score of 10000 with a 5 percent item leaves NakedScore at 10000 and sets
        // SongScore to 10500.
        result.NakedScore = score;
        if (SongScoreAddScoreEvent != null)
            SongScoreAddScoreEvent(ref score);
        result.SongScore = score;
        if (AfterFillResultEvent != null)
            AfterFillResultEvent();
    }

    // 这局带的道具: 每种效果一个, 同种的道具都加进去
    public void Init()
    {
        // With no equipped items no effects exist, so every handle method leaves its value
        // unchanged.
        if (m_Game.GameInfo.PlayerEquippedItems == null)
            return;
        foreach (InGameEffectData data in m_Game.GameInfo.PlayerEquippedItems)
        {
            InGameEffectType type = (InGameEffectType)data.Type;
            InGameEffectBase effect;
            // An effect is created once per type, so its handler subscribes once no matter how
            // many items of that type there are; calling Init again adds the items to the existing
            // effects a second time.
            if (!m_Effects.TryGetValue(type, out effect))
            {
                // 没有效果类的类型 (空道具) 不记下
                effect = CreateEffect(type);
                if (effect == null)
                    continue;
                m_Effects[type] = effect;
            }
            // Every item of a type goes through AddEffect, which skips it when the effect already
            // holds an item and does not overlay.
            effect.AddEffect((InGameEffectSource)data.Source, data);
        }
    }

    public bool HasEffect(InGameEffectType type)
    {
        return m_Effects.ContainsKey(type);
    }

    private InGameEffectBase CreateEffect(InGameEffectType type)
    {
        // Thirteen types have an effect class; any other type returns null.
        switch (type)
        {
            case InGameEffectType.SongScoreIncrease: return new EffectSongScoreIncrease(m_Game, this);
            case InGameEffectType.NoteResultMissToGreat: return new EffectMissToGreat(m_Game, this);
            case InGameEffectType.NoteResultGreatToPerfect: return new EffectGreatToPerfect(m_Game, this);
            case InGameEffectType.UpGradeRank: return new EffectUpGradeRank(m_Game, this);
            case InGameEffectType.BelowXHpFullBlood: return new EffectBelowXHpFullBlood(m_Game, this);
            case InGameEffectType.MissNotReduceBlood: return new EffectMissNotReduceBlood(m_Game, this);
            case InGameEffectType.RoundExpIncrease: return new EffectExp(m_Game, this);
            case InGameEffectType.GoldIncrease: return new EffectGold(m_Game, this);
            case InGameEffectType.ComboScoreIncrease: return new EffectComboScoreIncrease(m_Game, this);
            case InGameEffectType.GreatScoreIncrease: return new EffectGreatScoreIncrease(m_Game, this);
            case InGameEffectType.PerfectScoreIncrease: return new EffectPerfectScoreIncrease(m_Game, this);
            case InGameEffectType.RoleCharmIncrease: return new EffectCharm(m_Game, this);
            case InGameEffectType.MissLoseBloodReduceX: return new EffectReduceMissLoseBlood(m_Game, this);
        }
        return null;
    }

    public override void LateUpdateComponent(int dtms, int timeStamp = 0)
    {
        // Passes the late-update time to every effect, which passes it on to each calculator's
        // Update.
        foreach (InGameEffectBase effect in m_Effects.Values)
            effect.Update(dtms);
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
