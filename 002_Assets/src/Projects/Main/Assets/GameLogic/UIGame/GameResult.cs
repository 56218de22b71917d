/*
 * Plain data for one finished game. It holds rank, note counts per grade, max combo, song and
 * level scores, the pass flag and condition text, the players, the items used, and NakedScore.
 */
using UnityEngine;
using System.Collections.Generic;

#region using start
using DataConfig;
#endregion using end

public class GameResult
{
    public EVALUATION_TYPE GameRank;
    public Dictionary<NoteResult, int> NoteResultStat;
    public int MaxCombo;
    public int SongScore;
    public int LevelScore = 0;
    public bool IsThroughLevel = false;
    public string ConditionDesc;
    public List<PlayerResultInfo>   player_list;
    public List<InGameEffectData> UsedEffectItem;
    public int NakedScore;
}
