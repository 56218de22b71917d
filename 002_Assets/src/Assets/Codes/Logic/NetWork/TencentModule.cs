/*
 * Declares the start and end records of one game round. The end record repeats the start record's
 * first five fields and round_type at the same indices, 1 to 5 and 7. It then adds the round's
 * score, judgment, pause, health, combo, fever and timing statistics, and closes with end_time and
 * ClientVersion strings. Neither class has methods, and the only nested data are int lists.
 */
using BaseUtil;
using System;
using System.Collections.Generic;

public class TencentGameStartData
{
    [ProtoBuf(Index=1)]
    public int game_mode;
    [ProtoBuf(Index=2)]
    public int adv_id;
    [ProtoBuf(Index=3)]
    public int stage_id;
    [ProtoBuf(Index=4)]
    public int level_id;
    [ProtoBuf(Index=5)]
    public int music_time;
    /// <summary>
    /// No field here takes Index 6 or 9. Index 8 is round_diff, whereas the end record uses Index 8
    /// for round_mode.
    /// </summary>
    [ProtoBuf(Index=7)]
    public int round_type;
    [ProtoBuf(Index=8)]
    public int round_diff;
    /// <summary>
    /// start_time is a string rather than a time_t or a number, as is end_time in the end record.
    /// </summary>
    [ProtoBuf(Index=10)]
    public string start_time;
    [ProtoBuf(Index=11)]
    public long partner1_accid;
    [ProtoBuf(Index=12)]
    public long partner2_accid;
}

public class TencentGameEndData
{
    [ProtoBuf(Index=1)]
    public int game_mode;
    [ProtoBuf(Index=2)]
    public int adv_id;
    [ProtoBuf(Index=3)]
    public int stage_id;
    [ProtoBuf(Index=4)]
    public int level_id;
    [ProtoBuf(Index=5)]
    public int music_time;
    /// <summary>
    /// No field in this record takes Index 6 either.
    /// </summary>
    [ProtoBuf(Index=7)]
    public int round_type;
    [ProtoBuf(Index=8)]
    public int round_mode;
    [ProtoBuf(Index=9)]
    public int RoundEndType;
    [ProtoBuf(Index=10)]
    public int RoundRate;
    [ProtoBuf(Index=11)]
    public int RoundTime;
    [ProtoBuf(Index=12)]
    public int InitialScore;
    [ProtoBuf(Index=13)]
    public int ScoreAddCount;
    [ProtoBuf(Index=14)]
    public int ScoreAddMax;
    [ProtoBuf(Index=15)]
    public int ScoreAddMin;
    /// <summary>
    /// ScoreAddDetail, PauseTimeDetail and PauseTimeIntervalDetail are the only lists, and nothing
    /// here ties their lengths to ScoreAddCount or to the pause fields.
    /// </summary>
    [ProtoBuf(Index=0x10)]
    public List<int> ScoreAddDetail;
    [ProtoBuf(Index=0x11)]
    public int SecClientScore;
    [ProtoBuf(Index=0x12)]
    public int RoundScore;
    [ProtoBuf(Index=0x13)]
    public int SecPauseTime1;
    /// <summary>
    /// Index 20 is written in decimal between 0x13 and 0x15, as are 30, 40, 50, 60 and 70 further
    /// down; each one continues the same consecutive run.
    /// </summary>
    [ProtoBuf(Index=20)]
    public int SecPauseTime2;
    [ProtoBuf(Index=0x15)]
    public List<int> PauseTimeDetail;
    [ProtoBuf(Index=0x16)]
    public List<int> PauseTimeIntervalDetail;
    [ProtoBuf(Index=0x17)]
    public int Perfect1;
    [ProtoBuf(Index=0x18)]
    public int Perfect2;
    [ProtoBuf(Index=0x19)]
    public int Perfect3;
    [ProtoBuf(Index=0x1a)]
    public int Perfect4;
    [ProtoBuf(Index=0x1b)]
    public int Great;
    [ProtoBuf(Index=0x1c)]
    public int Miss;
    [ProtoBuf(Index=0x1d)]
    public int user_click_short_count;
    [ProtoBuf(Index=30)]
    public int user_click_long_count;
    /// <summary>
    /// ItemCount1 to ItemCount7 take 0x65 to 0x6b, that is 101 to 107, although they are declared
    /// between Index 30 and 0x20 (32). No field takes Index 31.
    /// </summary>
    [ProtoBuf(Index=0x65)]
    public int ItemCount1;
    [ProtoBuf(Index=0x66)]
    public int ItemCount2;
    [ProtoBuf(Index=0x67)]
    public int ItemCount3;
    [ProtoBuf(Index=0x68)]
    public int ItemCount4;
    [ProtoBuf(Index=0x69)]
    public int ItemCount5;
    [ProtoBuf(Index=0x6a)]
    public int ItemCount6;
    [ProtoBuf(Index=0x6b)]
    public int ItemCount7;
    /// <summary>
    /// The health and hurt totals and extremes are float while their counts are int; together they
    /// take 0x20 to 0x2b, that is 32 to 43.
    /// </summary>
    [ProtoBuf(Index=0x20)]
    public float StartHealthPoint;
    [ProtoBuf(Index=0x21)]
    public float EndHealthPoint;
    [ProtoBuf(Index=0x22)]
    public int AllHurtCount;
    [ProtoBuf(Index=0x23)]
    public int SuccessHurtCount;
    [ProtoBuf(Index=0x24)]
    public float SuccessHurtTotal;
    [ProtoBuf(Index=0x25)]
    public float MaxHurt;
    [ProtoBuf(Index=0x26)]
    public float MinHurt;
    [ProtoBuf(Index=0x27)]
    public int AllHealthCount;
    [ProtoBuf(Index=40)]
    public int SuccessHealthCount;
    [ProtoBuf(Index=0x29)]
    public float SuccessHealthTotal;
    [ProtoBuf(Index=0x2a)]
    public float MaxHealth;
    [ProtoBuf(Index=0x2b)]
    public float MinHealth;
    /// <summary>
    /// The combo fields take 44 to 49, and the fever fields take 50 to 56.
    /// </summary>
    [ProtoBuf(Index=0x2c)]
    public int MissToGreatCount;
    [ProtoBuf(Index=0x2d)]
    public int GreatToPerfectCount;
    [ProtoBuf(Index=0x2e)]
    public int InitalCombo;
    [ProtoBuf(Index=0x2f)]
    public int ComboTotal;
    [ProtoBuf(Index=0x30)]
    public int ComboTimeMax;
    [ProtoBuf(Index=0x31)]
    public int MaxCombo;
    [ProtoBuf(Index=50)]
    public int InitialFever;
    [ProtoBuf(Index=0x33)]
    public int FeverAddMax;
    [ProtoBuf(Index=0x34)]
    public int FeverAddCount;
    [ProtoBuf(Index=0x35)]
    public int FeverCount;
    [ProtoBuf(Index=0x36)]
    public int FeverTimeMin;
    [ProtoBuf(Index=0x37)]
    public int FeverTimeMax;
    [ProtoBuf(Index=0x38)]
    public int FeverScoreMax;
    /// <summary>
    /// CountTime0 to CountTime19 take the twenty consecutive indices 0x39 to 0x4c, that is 57 to
    /// 76, so CountTimeN sits at 57 plus N.
    /// </summary>
    [ProtoBuf(Index=0x39)]
    public int CountTime0;
    [ProtoBuf(Index=0x3a)]
    public int CountTime1;
    [ProtoBuf(Index=0x3b)]
    public int CountTime2;
    [ProtoBuf(Index=60)]
    public int CountTime3;
    [ProtoBuf(Index=0x3d)]
    public int CountTime4;
    [ProtoBuf(Index=0x3e)]
    public int CountTime5;
    [ProtoBuf(Index=0x3f)]
    public int CountTime6;
    [ProtoBuf(Index=0x40)]
    public int CountTime7;
    [ProtoBuf(Index=0x41)]
    public int CountTime8;
    [ProtoBuf(Index=0x42)]
    public int CountTime9;
    [ProtoBuf(Index=0x43)]
    public int CountTime10;
    [ProtoBuf(Index=0x44)]
    public int CountTime11;
    [ProtoBuf(Index=0x45)]
    public int CountTime12;
    [ProtoBuf(Index=70)]
    public int CountTime13;
    [ProtoBuf(Index=0x47)]
    public int CountTime14;
    [ProtoBuf(Index=0x48)]
    public int CountTime15;
    [ProtoBuf(Index=0x49)]
    public int CountTime16;
    [ProtoBuf(Index=0x4a)]
    public int CountTime17;
    [ProtoBuf(Index=0x4b)]
    public int CountTime18;
    [ProtoBuf(Index=0x4c)]
    public int CountTime19;
    /// <summary>
    /// end_time and ClientVersion close the record at 0x4d and 0x4e, that is 77 and 78, the highest
    /// indices apart from the ItemCount block.
    /// </summary>
    [ProtoBuf(Index=0x4d)]
    public string end_time;
    [ProtoBuf(Index=0x4e)]
    public string ClientVersion;
}
