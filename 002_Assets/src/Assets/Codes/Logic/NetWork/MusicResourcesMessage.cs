/*
 * Declares three serializable song records, each keyed by an int song_id at Index 1: a download
 * path, a song's name, singer and keyword text, and per-difficulty free-mode state with unlock and
 * price fields.
 */
using BaseUtil;
using System;

public class MusicDownloadInfo
{
    [ProtoBuf(Index=1)]
    public int song_id;
    [ProtoBuf(Index=2)]
    public string music_path;
}

public class SongBasicInfo
{
    [ProtoBuf(Index=1)]
    public int song_id;
    [ProtoBuf(Index=2)]
    public string song_url;
    [ProtoBuf(Index=3)]
    public string song_name;
    [ProtoBuf(Index=4)]
    public string singger;
    [ProtoBuf(Index=5)]
    public string keyword;
}

public class FreeModeSongInfo
{
    [ProtoBuf(Index=1)]
    public int song_id;
    [ProtoBuf(Index=2)]
    public int difficulty;
    [ProtoBuf(Index=3)]
    public int degree_of_difficulty;
    [ProtoBuf(Index=4)]
    public bool is_unlocked;
    [ProtoBuf(Index=5)]
    public int unlock_stage_id;
    [ProtoBuf(Index=6)]
    public int unlock_price;
    [ProtoBuf(Index=7)]
    public int price_type;
    [ProtoBuf(Index=8)]
    public int best_score;
    /// <summary>
    /// is_unlocked is a bool while is_favorite is an int, so the two flags are set and tested in
    /// different ways.
    /// </summary>
    [ProtoBuf(Index=9)]
    public int is_favorite;
}
