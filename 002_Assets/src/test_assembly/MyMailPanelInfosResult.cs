/// <summary>
/// Wraps a single MailPanelInfo for the mail panel result.
/// </summary>
public class MyMailPanelInfosResult
{
	public MailPanelInfo mMailPanelInfos;
}
