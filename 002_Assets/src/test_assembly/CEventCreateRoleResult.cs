/// <summary>
/// Reply with nRet and a MobileCharInfo; table id Reply_CreateRoleResult.
/// </summary>
public class CEventCreateRoleResult : ReplyMessage
{
	[BaseUtil.ProtoBuf(Index=1)]
	public int nRet;
	[BaseUtil.ProtoBuf(Index=2)]
	public MobileCharInfo result;
}
