/// <summary>
/// Empty request asking for the versus list.
/// </summary>
public class RequestGetVersusListMsg : RequestMessage
{
};
