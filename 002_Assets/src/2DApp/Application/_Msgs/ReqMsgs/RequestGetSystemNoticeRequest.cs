/// <summary>
/// Empty request for system notices, sent with no arguments.
/// </summary>
public class RequestGetSystemNoticeRequest : RequestMessage
{
}
