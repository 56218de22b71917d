/// <summary>
/// Empty request asking for score mall info, with no parameters.
/// </summary>
public class RequestGetScoreMallInfoMsg : RequestMessage
{
};
