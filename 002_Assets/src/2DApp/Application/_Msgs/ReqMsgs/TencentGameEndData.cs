/// <summary>
/// Wraps the game-end data object in field 1; AdventureModule sends it with no callback.
/// </summary>
public class TencentGameEndDataMsg : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public TencentGameEndData data;	 ///< 腾讯游戏数据上传- 游戏结束
}
