/*
 * Records and replays a round's judged notes. During live play it subscribes to NoteResultEvent
 * and stores each result and special op for seat 1, with times in 1/60-second frames. saveRecord
 * writes these ops with start, display and result info through ProtoBufSerializer under
 * Data/Record/, keeping the 30 newest files. During a replay, init reads that file, restores
 * items, condition and result action into GameInfo and sorts the ops, and update feeds due ops
 * back into the game. Opponent ops for other seats are added and read back in milliseconds.
 */
using BaseUtil;
using BaseUtilV2;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The Index values, not the declaration order, name each field in a saved buffer, so they must
/// stay stable for existing records to load.
/// </summary>
internal class RecordShowInfo
{
    [ProtoBuf(Index=2)]
    public int rcd_info_difficulty;
    [ProtoBuf(Index=4)]
    public string rcd_info_save_date;
    [ProtoBuf(Index=1)]
    public string rcd_info_song_name;
    [ProtoBuf(Index=3)]
    public string rcd_info_player_name;
}

/// <summary>
/// Result-screen values stored with a record; saveRecord fills them from the write-only properties
/// of RecordPlayer.
/// </summary>
internal class RecordSaveGameResultInfo
{
    [ProtoBuf(Index=6)]
    public int total_score;
    [ProtoBuf(Index=7)]
    public int friend_point;
    [ProtoBuf(Index=1)]
    public int result_random_action;
    [ProtoBuf(Index=4)]
    public bool is_go_gift;
    [ProtoBuf(Index=3)]
    public bool result_new_record;
    [ProtoBuf(Index=8)]
    public int gold;
    [ProtoBuf(Index=2)]
    public bool result_is_complete;
    [ProtoBuf(Index=9)]
    public int exp;
    [ProtoBuf(Index=5)]
    public int week_rank;
}

/// <summary>
/// Start settings stored with a record; a replay restores only the condition type, its params and
/// the equipped items.
/// </summary>
internal class RecordSaveGameStartInfo
{
    [ProtoBuf(Index=1)]
    public int game_mode;
    [ProtoBuf(Index=5)]
    public int challenge_type;
    [ProtoBuf(Index=2)]
    public int adventrue_id;
    [ProtoBuf(Index=4)]
    public int level_index;
    [ProtoBuf(Index=3)]
    public string adventure_name;
    [ProtoBuf(Index=7)]
    public int difficulty;
    [ProtoBuf(Index=6)]
    public int level_id;
    [ProtoBuf(Index=8)]
    public int condition_type;
    [ProtoBuf(Index=9)]
    public List<string> condition_params;
    [ProtoBuf(Index=10)]
    public List<InGameEffectData> player_equipped_items;
}

/// <summary>
/// A player id paired with a head image URL, listed in the world match display info.
/// </summary>
public class HeadImageInfo
{
    [ProtoBuf(Index=1)]
    public long playerId;
    [ProtoBuf(Index=2)]
    public string url;
    public HeadImageInfo()
    {
    }
}

/// <summary>
/// Extra world match display data carried in a record; saveRecord does not set it.
/// </summary>
public class WorldMatchAuxDisplayInfo
{
    [ProtoBuf(Index=6)]
    public int rewardScore;
    [ProtoBuf(Index=1)]
    public List<HeadImageInfo> playerPartners;
    [ProtoBuf(Index=2)]
    public List<HeadImageInfo> rivalPartners;
    [ProtoBuf(Index=5)]
    public int winMoney;
    [ProtoBuf(Index=7)]
    public List<int> partnersCharm;
    [ProtoBuf(Index=3)]
    public string songName;
    [ProtoBuf(Index=4)]
    public int moneyType;
    public WorldMatchAuxDisplayInfo()
    {
    }
}

/// <summary>
/// A whole saved record. player_data is positional: entry i becomes seat 1 + i on load.
/// </summary>
internal class RecordSaveBuffer
{
    [ProtoBuf(Index=4)]
    public RecordShowInfo video_show_info;
    [ProtoBuf(Index=1)]
    public RecordSaveGameStartInfo start_info;
    [ProtoBuf(Index=2)]
    public List<PlayerSaveBuffer> player_data;
    [ProtoBuf(Index=5)]
    public WorldMatchAuxDisplayInfo worldMatchAuxDisplayInfo;
    [ProtoBuf(Index=3)]
    public RecordSaveGameResultInfo result_info;
    [ProtoBuf(Index=7)]
    public int worldVSResultState;
    [ProtoBuf(Index=6)]
    public VersusResultDataInfo worldVSResult;
}

/// <summary>
/// An op with its result and param narrowed to bytes; SmallRecordOpDataCompare orders it by time.
/// </summary>
internal class SmallRecordOpData
{
    [ProtoBuf(Index=2)]
    public byte result;
    [ProtoBuf(Index=1)]
    public int time;
    [ProtoBuf(Index=3)]
    public byte param;
    [ProtoBuf(Index=4)]
    public int id;
}

internal partial class RecordDataCompare : IComparer<RecordOpData>
{
    public RecordDataCompare()
    {
    }

    /// <summary>
    /// Ascending frame time; used to sort every seat's ops when a record is loaded.
    /// </summary>
    public int Compare(RecordOpData x, RecordOpData y)
    {
        return x.time.CompareTo(y.time);
    }
}

internal partial class SmallRecordOpDataCompare : IComparer<SmallRecordOpData>
{
    public SmallRecordOpDataCompare()
    {
    }

    public int Compare(SmallRecordOpData x, SmallRecordOpData y)
    {
        return x.time.CompareTo(y.time);
    }
}

public class RecordPlayer
{
    /// <summary>
    /// Seat of the local player; seats loaded from a file are numbered from here.
    /// </summary>
    private const int m_local_seat_id = 1;
    /// <summary>
    /// Number of newest record files kept after each save.
    /// </summary>
    private const int m_max_rcd_num = 30;
    /// <summary>
    /// Ops per seat. After loading, each list is in frame order, and a replay consumes the local
    /// list from the front.
    /// </summary>
    private Dictionary<int, List<RecordOpData>> m_record_op_data;
    private bool m_is_normal_mode;
    private CoreGame m_game;
    private bool m_is_pause;
    private int m_result_random_action;
    private bool m_is_go_gift;
    private bool m_result_is_complete;
    private bool m_is_new_record;
    private int m_week_rank;
    private int m_total_score;
    private int m_friend_point;
    private int m_gold;
    private int m_exp;
    private bool m_is_first_update;

    // 录像存放的目录; 特殊操作的 note_id
    private const string RECORD_PATH = "Data/Record/";
    private const int SPECIAL_OP_NOTE_ID = -1;

    public RecordPlayer()
    {
        m_record_op_data = new Dictionary<int, List<RecordOpData>>();
    }

    // 正常模式录下本局; 回放模式读入录像 (及其带的道具, 过关条件与结算动作), 由 update 送回逻辑
    public void init(CoreGame game, bool is_normal_mode)
    {
        m_game = game;
        m_is_normal_mode = is_normal_mode;
        // The event manager follows this mode, so during a replay live judgments are dropped.
        game.EventMng.setIsNormalMode(is_normal_mode);
        if (is_normal_mode)
        {
            // Live play records every judged note and reads nothing from disk.
            game.EventMng.NoteResultEvent += handleNoteEvent;
            return;
        }
        // Reads Data/Record/ plus the file name synchronously; File.ReadAllBytes throws if the
        // file is missing.
        RecordSaveBuffer buffer = (RecordSaveBuffer)ProtoBufSerializer.Deserialize(typeof(RecordSaveBuffer), System.IO.File.ReadAllBytes(RECORD_PATH + game.GameInfo.record_file_name));
        // Overwrites the shared GameInfo so that CoreGame.Init builds items and the level
        // condition as recorded; null params become an empty list.
        game.GameInfo.PlayerEquippedItems = buffer.start_info.player_equipped_items;
        game.GameInfo.CondInfo = new ConditionInfo();
        game.GameInfo.CondInfo.Type = (ConditionType)buffer.start_info.condition_type;
        game.GameInfo.CondInfo.Params = buffer.start_info.condition_params ?? new List<string>();
        m_result_random_action = buffer.result_info.result_random_action;
        // Seats are positional: the first player entry goes to seat 1, the next to seat 2.
        for (int i = 0; i < buffer.player_data.Count; i++)
            m_record_op_data[m_local_seat_id + i] = buffer.player_data[i].player_op_list;
        CorrectNoteID();
    }

    // t: 本局已进行的毫秒; 回放时送出到这一帧为止的操作
    public void update(int t)
    {
        List<RecordOpData> ops;
        // Nothing plays during live mode, after pause(), or when the record has no local ops.
        if (m_is_normal_mode || m_is_pause || !m_record_op_data.TryGetValue(m_local_seat_id, out ops))
            return;
        // Due ops are taken oldest first. At t = 2000 ms, which is frame 120, every op with time ≤
        // 120 is sent. Each op is removed before dispatch, so a special op that ends the game will
        // not meet it again.
        while (ops.Count > 0 && ops[0].time <= Frame(t))
        {
            RecordOpData op = ops[0];
            ops.RemoveAt(0);
            // note_id -1 marks a special op; every other op is a note result, replayed with
            // is_replay_event set to true.
            if (op.note_id == SPECIAL_OP_NOTE_ID)
                sendSpecialOpToLogic(op);
            else
                sendNoteResultToLogic(op);
        }
    }

    // 回放: 录像里还有没送出的操作
    public bool HasOpLeft()
    {
        List<RecordOpData> ops;
        return m_record_op_data.TryGetValue(m_local_seat_id, out ops) && ops.Count > 0;
    }

    // 毫秒换成逻辑帧 (1/60 秒)
    private static int Frame(int ms)
    {
        // Integer math truncates: 1000 ms is frame 60 and 1234 ms is frame 74. Times above
        // 35,791,394 ms overflow the multiplication.
        return ms * 60 / 1000;
    }

    public void handleNoteEvent(GameNote note, NoteResult result, object param)
    {
        RecordOpData op = new RecordOpData();
        // Times are stored in frames, so results within the same 1/60 s share a time.
        op.time = Frame((int)m_game.GetGameCurTime());
        op.result = (int)result;
        op.note_id = note.Id;
        recordData(m_local_seat_id, op);
    }

    public void handleSpecialOpEvent(SpecialOpType type, int param)
    {
        // CoreGame.handleSpecialOp calls this during a replay too; recording is skipped then.
        if (!m_is_normal_mode)
            return;
        RecordOpData op = new RecordOpData();
        op.time = Frame((int)m_game.GetGameCurTime());
        op.result = (int)type;
        op.param = param;
        op.note_id = SPECIAL_OP_NOTE_ID;
        recordData(m_local_seat_id, op);
    }

    private void sendNoteResultToLogic(RecordOpData record_data)
    {
        // The note is looked up by its recorded id, and the final true marks the result as a
        // replay event so that GenerateNoteResult accepts it.
        m_game.EventMng.GenerateNoteResult(m_game.NoteMng.GetNote(record_data.note_id), (NoteResult)record_data.result, null, true);
    }

    private void sendSpecialOpToLogic(RecordOpData record_data)
    {
        m_game.handleSpecialOp((SpecialOpType)record_data.result, record_data.param);
    }

    // 存为 RecordSaveBuffer; 只留最近的 m_max_rcd_num 个录像
    public void saveRecord(string file_name)
    {
        // Reads CommonUIInfo instead of m_game, so saving still works after clearRefGameRes.
        GameStartInfo info = CommonUIInfo.Instance.GameInfo;
        RecordSaveBuffer buffer = new RecordSaveBuffer();
        buffer.start_info = new RecordSaveGameStartInfo { game_mode = info.GameModeType, challenge_type = (int)info.challenge_type, adventrue_id = info.AdventureID,
            level_index = info.LevelIndex, adventure_name = info.AdventureName, difficulty = (int)info.Diffcult, condition_type = (int)info.CondInfo.Type,
            condition_params = info.CondInfo.Params, player_equipped_items = info.PlayerEquippedItems };
        buffer.video_show_info = new RecordShowInfo { rcd_info_difficulty = (int)info.Diffcult, rcd_info_save_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
            rcd_info_song_name = info.AdventureName, rcd_info_player_name = DataManager.Instance.CharInfo.nick };
        buffer.result_info = new RecordSaveGameResultInfo { total_score = m_total_score, friend_point = m_friend_point, result_random_action = m_result_random_action,
            is_go_gift = m_is_go_gift, result_new_record = m_is_new_record, gold = m_gold, result_is_complete = m_result_is_complete, exp = m_exp, week_rank = m_week_rank };
        buffer.player_data = new List<PlayerSaveBuffer>();
        // Seat ids are not written; the dictionary's key order becomes the seat order on load, so
        // the local seat's list must come first to load back as seat 1.
        foreach (int seat_id in m_record_op_data.Keys)
        {
            PlayerSaveBuffer player = new PlayerSaveBuffer();
            getPlayerSaveBuffer(seat_id, player);
            buffer.player_data.Add(player);
        }
        // Creates the folder if needed before writing.
        System.IO.Directory.CreateDirectory(RECORD_PATH);
        System.IO.File.WriteAllBytes(RECORD_PATH + file_name, ProtoBufSerializer.Serialize(buffer));
        List<string> files = new List<string>(System.IO.Directory.GetFiles(RECORD_PATH));
        // Sorts oldest first by last write time. With 32 files, 0 + 30 < 32 and 1 + 30 < 32 both
        // hold, so the two oldest files are deleted.
        files.Sort((a, b) => System.IO.File.GetLastWriteTime(a).CompareTo(System.IO.File.GetLastWriteTime(b)));
        for (int i = 0; i + m_max_rcd_num < files.Count; i++)
            System.IO.File.Delete(files[i]);
    }

    // 另一位选手 (挑战对象) 的操作记进录像
    public void addDummyPlayerOp(int seat_id, List<DummyPlayerOp> dummy_op_list)
    {
        foreach (DummyPlayerOp dummy_op in dummy_op_list)
        {
            RecordOpData op = new RecordOpData();
            // Opponent op times arrive in milliseconds and are stored as frames; note ids keep
            // their default value.
            op.time = Frame(dummy_op.time);
            op.result = (int)dummy_op.result;
            recordData(seat_id, op);
        }
    }

    // 取一位选手的操作: 来自录像, 或来自被挑战者的存档
    public void getDummyPlayerOp(int seat_id, List<DummyPlayerOp> dummy_op_list, bool from_record)
    {
        // from_record reads a loaded seat, and a missing seat throws KeyNotFoundException.
        // Otherwise the ops come from the challenged player's saved buffer.
        List<RecordOpData> ops = from_record ? m_record_op_data[seat_id] : CommonUIInfo.Instance.GameInfo.be_challenge_player_buffer.player_op_list;
        foreach (RecordOpData op in ops)
        {
            DummyPlayerOp dummy_op = new DummyPlayerOp();
            // Converting frames back to milliseconds loses sub-frame detail: frame 74 becomes 1233
            // ms.
            dummy_op.time = op.time * 1000 / 60;
            dummy_op.result = (NoteResult)op.result;
            dummy_op_list.Add(dummy_op);
        }
    }

    public void getPlayerSaveBuffer(int seat_id, PlayerSaveBuffer player_save_buffer)
    {
        // Appends rather than replaces, so a reused buffer accumulates ops.
        player_save_buffer.player_op_list.AddRange(m_record_op_data[seat_id]);
    }

    public void pause()
    {
        // Once set, update sends no more ops.
        m_is_pause = true;
    }

    private void recordData(int seat_id, RecordOpData record_data)
    {
        // A seat's list is created on its first op.
        if (!m_record_op_data.ContainsKey(seat_id))
            m_record_op_data[seat_id] = new List<RecordOpData>();
        m_record_op_data[seat_id].Add(record_data);
    }

    // 离开游戏场景: 不再引用这局游戏 (录像留着待存)
    public void clearRefGameRes()
    {
        // Unsubscribes so the finished game no longer records; the ops stay for a later
        // saveRecord.
        m_game.EventMng.NoteResultEvent -= handleNoteEvent;
        m_game = null;
    }

    // 录像里的操作按时间排好
    private void CorrectNoteID()
    {
        // Sorting by frame is what makes update's check on the front of the list valid. Ops that
        // share a frame may swap, because List.Sort is not stable.
        foreach (List<RecordOpData> ops in m_record_op_data.Values)
            ops.Sort(new RecordDataCompare());
    }

    /// <summary>
    /// Index into the gender's result action list: CoreGame sets it during live play and reads it
    /// back during a replay.
    /// </summary>
    public int ResultRandomAction
    {
        get { return m_result_random_action; }
        set
        {
            m_result_random_action = value;
        }
    }

    /// <summary>
    /// These result values are write-only and reach the file only through saveRecord.
    /// </summary>
    public bool IsGoGift
    {
        set
        {
            m_is_go_gift = value;
        }
    }

    public bool ResultIsComplete
    {
        set
        {
            m_result_is_complete = value;
        }
    }

    public bool IsNewRecord
    {
        set
        {
            m_is_new_record = value;
        }
    }

    public int WeekRank
    {
        set
        {
            m_week_rank = value;
        }
    }

    public int TotalScore
    {
        set
        {
            m_total_score = value;
        }
    }

    public int FriendPoint
    {
        set
        {
            m_friend_point = value;
        }
    }

    public int Gold
    {
        set
        {
            m_gold = value;
        }
    }

    public int Exp
    {
        set
        {
            m_exp = value;
        }
    }
}
