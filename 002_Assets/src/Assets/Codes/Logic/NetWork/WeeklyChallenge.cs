/*
 * Declares WeeklyChallengeLevelInfo, a serializable level entry with song, artist, cover and song
 * paths, difficulty values, highest score and level id, and a condition given as two strings, a
 * type and a parameter.
 */
using BaseUtil;
using System;

public class WeeklyChallengeLevelInfo
{
    [ProtoBuf(Index=1)]
    public string songName;
    [ProtoBuf(Index=2)]
    public int difficulty;
    [ProtoBuf(Index=3)]
    public string smallCoverPath;
    [ProtoBuf(Index=4)]
    public int highestScore;
    [ProtoBuf(Index=5)]
    public string artist;
    [ProtoBuf(Index=6)]
    public int difficultyFactor;
    [ProtoBuf(Index=7)]
    public string bigCoverPath;
    [ProtoBuf(Index=8)]
    public int levelId;
    [ProtoBuf(Index=9)]
    public string conditionType;
    [ProtoBuf(Index=10)]
    public string conditionParam;
    [ProtoBuf(Index=11)]
    public string songPath;
}
