/// <summary>
/// Sends the new love note text as a single string field.
/// </summary>
public class RequestModifyLoveNote : RequestMessage
{
	[BaseUtil.ProtoBuf(Index = 1)]
	public string love_note;	 ///<修改的内容
}
