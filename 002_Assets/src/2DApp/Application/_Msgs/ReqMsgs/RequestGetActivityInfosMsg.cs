/// <summary>
/// Empty request; ActivityCenterModule.GetAllActivityInfosList sends it to load the activity list.
/// </summary>
public class RequestGetActivityInfosMsg : RequestMessage
{
};
