/// <summary>
/// Refresh request for the weekly challenge song list of one stage.
/// </summary>
public class RequestWeeklyChalMusicListFresh : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int stageID;	 ///< 关卡号
}
