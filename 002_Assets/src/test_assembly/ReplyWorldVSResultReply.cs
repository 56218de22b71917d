/// <summary>
/// Holds a result code, a VersusResultDataInfo and a NewActivityEffecInfo. It is not in
/// MessageRegister's table.
/// </summary>
public class ReplyWorldVSResultReply : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int result;
	[BaseUtil.ProtoBuf(Index=2)]
	public VersusResultDataInfo world_vs_data;
	[BaseUtil.ProtoBuf(Index=3)]
	public NewActivityEffecInfo mNewActEffecInfo;
}
