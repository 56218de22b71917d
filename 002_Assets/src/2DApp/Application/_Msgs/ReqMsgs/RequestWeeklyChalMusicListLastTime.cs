/// <summary>
/// Asks for last-time data of one stage's weekly challenge song list.
/// </summary>
public class RequestWeeklyChalMusicListLastTime : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public int stageID; //关卡号
}
