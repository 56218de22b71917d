/// <summary>
/// Shares indexes 1–6 with the pre-check reply, then puts a time_t AntiCheatKey at 7.
/// MessageRegister's table gives it the id Reply_AcceptChaFrdResult.
/// </summary>
public class CEventAcceptChaFrdResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int nRet;
	[BaseUtil.ProtoBuf(Index=2)]
	public int SongId;
	[BaseUtil.ProtoBuf(Index=3)]
	public PlayerInfo rivalInfo;
	[BaseUtil.ProtoBuf(Index=4)]
	public byte[] playerSaveBufferBinary;
	[BaseUtil.ProtoBuf(Index=5)]
	public int difficulty;
	[BaseUtil.ProtoBuf(Index=6)]
	public string SongName;
	[BaseUtil.ProtoBuf(Index=7)]
	public BaseUtil.time_t AntiCheatKey;
}
