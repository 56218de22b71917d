// 另一位选手的一个操作: 时间(毫秒)与结果
public class DummyPlayerOp
{
    /// <summary>
    /// Milliseconds; an int holds up to 2,147,483,647 ms, about 24.8 days.
    /// </summary>
    public int time;
    public NoteResult result;
}
