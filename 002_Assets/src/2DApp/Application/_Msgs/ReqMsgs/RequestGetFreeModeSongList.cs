public class RequestGetFreeModeSongList : RequestMessage
{
	/// <summary>
	/// Only the values 1, 2 and 3 are defined for this tag.
	/// </summary>
	[BaseUtil.ProtoBuf(Index = 1)]
	public int free_mode_tag;	 ///< 自由模式标签_玩过--1 _ 没玩过--2 _ 全部--3
}
