/*
 * Reads level text one line at a time and turns each "time type" pair into a note, except the end
 * marker, whose time goes to EndTime.
 */
using System.Collections.Generic;

// 关卡信息（由关卡文件解析）: 每行 "时间(毫秒) 音符类型", NoteEnd 那一行是歌曲结束的时间
public class LevelInfo
{
    public List<GameNote> Notes = new List<GameNote>();
    public int EndTime;

    public LevelInfo(string text)
    {
        foreach (string line in text.Split('\n'))
        {
            string[] parts = line.Trim().Split(' ');
            // Blank lines and one-token lines are skipped, and tokens after the second are
            // ignored.
            if (parts.Length < 2)
                continue;
            GameNote note = new GameNote();
            note.Time = int.Parse(parts[0]);
            // A bad time or an unknown type name throws and stops the whole parse.
            note.Type = (NoteType)System.Enum.Parse(typeof(NoteType), parts[1]);
            // With several end markers the last one wins; with none, EndTime stays 0.
            if (note.Type == NoteType.NoteEnd)
                EndTime = note.Time;
            else
                Notes.Add(note);
        }
    }
}
