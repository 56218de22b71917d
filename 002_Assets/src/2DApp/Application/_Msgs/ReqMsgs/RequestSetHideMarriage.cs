/// <summary>
/// One boolean telling the server whether to hide the marriage.
/// </summary>
public class RequestSetHideMarriage : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public bool hide;
}
