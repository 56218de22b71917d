/// <summary>
/// Empty request for the rare BPT list.
/// </summary>
public class RequestRareBptList : RequestMessage
{
}
