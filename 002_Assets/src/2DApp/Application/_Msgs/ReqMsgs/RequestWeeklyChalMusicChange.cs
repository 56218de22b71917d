/// <summary>
/// Changes a weekly challenge song, sending stage id, level id and difficulty as fields 1 to 3.
/// </summary>
public class RequestWeeklyChalMusicChange : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int stageID;	 ///< 关卡id
	[BaseUtil.ProtoBuf(Index = 2)]
	public int levelID;	 ///< 歌曲id
	[BaseUtil.ProtoBuf(Index = 3)]
	public int difficult;	 ///< 难度
}
