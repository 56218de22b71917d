// 收藏请求
public class RequestFavoriteOperation : RequestMessage
{
	/// <summary>
	/// Song id, difficulty and operation type are sent together as fields 1 to 3.
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 1)]
	public int song_id;                         ///< 歌曲的SongID
	[BaseUtil.ProtoBuf(Index = 2)]
	public int difficulty;                      ///< 难度显示字段
	/// <summary>
	/// The operation is a plain int whose value the caller chooses.
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 3)]
	public int operation_type;                  ///< 收藏的操作类型
}
