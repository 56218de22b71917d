/*
 * A short adventure summary record: main and limited adventure progress numbers, several "new"
 * flags, the current main adventure name and an int ResourceVersion.
 */
using BaseUtil;
 
public class SimpleAdvInfo
{
    [BaseUtil.ProtoBuf(Index = 1)]
    public int passedMainAdvStage;

    [BaseUtil.ProtoBuf(Index = 2)]
    public int limitAdvRequire;

    [BaseUtil.ProtoBuf(Index = 3)]
    public bool hasNewLimitAdv;

    [BaseUtil.ProtoBuf(Index = 4)]
    public bool isFinishedMainAdventure;

    [BaseUtil.ProtoBuf(Index = 5)]
    public string curMainAdvName;

    [BaseUtil.ProtoBuf(Index = 6)]
    public int ResourceVersion;

    [BaseUtil.ProtoBuf(Index = 7)]
    public bool hasNewWorldMatchResult;

    [BaseUtil.ProtoBuf(Index = 8)]
    public bool hasNewWeekAdv;

}
