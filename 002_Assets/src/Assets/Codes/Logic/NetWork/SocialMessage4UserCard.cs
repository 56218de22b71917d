/*
 * Declares UserCardChallengeInfo, a serializable per-song entry with song and singer names,
 * difficulty, difficulty level, best score and a small head icon.
 */
using System;

public class UserCardChallengeInfo
{
    [BaseUtil.ProtoBuf(Index=1)]
    public int song_id;
    [BaseUtil.ProtoBuf(Index=2)]
    public string song_name;
    [BaseUtil.ProtoBuf(Index=3)]
    public string singer_name;
    [BaseUtil.ProtoBuf(Index=4)]
    public int difficulty;
    [BaseUtil.ProtoBuf(Index=5)]
    public int difficulty_level;
    [BaseUtil.ProtoBuf(Index=6)]
    public int best_score;
    [BaseUtil.ProtoBuf(Index=7)]
    public string head_icon_small;
}
