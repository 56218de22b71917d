/// <summary>
/// Wraps the game-start data object in field 1; AdventureModule sends it with no callback.
/// </summary>
public class TencentGameStartDataMsg : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public TencentGameStartData data;	 ///< 腾讯游戏数据上传- 游戏开始
}
