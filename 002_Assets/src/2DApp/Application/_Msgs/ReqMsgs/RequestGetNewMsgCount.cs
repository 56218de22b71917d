/// <summary>
/// Empty request; the message type alone asks for the new message count.
/// </summary>
public class RequestGetNewMsgCount : RequestMessage
{
};
