/// <summary>
/// Empty request for the weekly challenge level list.
/// </summary>
public class RequestWeeklyChallengeLevelList : RequestMessage
{
}
