// 一个音符: 编号, 类型, 时间(毫秒), 判定结果
public class GameNote
{
    public int Id;
    public NoteType Type;
    public int Time;
    public NoteResult Result;
}
