/*
 * Main stage entry: song and singer names, difficulty as text, friend and overall rank, stage
 * index, song id, numeric difficulty and best score.
 */
using System;
using BaseUtil;

public class MainStageDesc
{
    [ProtoBuf(Index = 1)]
    public string SongName;
    [ProtoBuf(Index = 2)]
    public string SingerName;
    [ProtoBuf(Index = 3)]
    public string Diffculty;
    [ProtoBuf(Index = 4)]
    public int FriendRank;
    [ProtoBuf(Index = 5)]
    public int Rank;
    [ProtoBuf(Index = 6)]
    public int StageIndex;
    [ProtoBuf(Index = 7)]
    public int songId;
    [ProtoBuf(Index = 8)]
    public int songDiff;
    [ProtoBuf(Index = 9)]
    public int songScoreRecord;
}
