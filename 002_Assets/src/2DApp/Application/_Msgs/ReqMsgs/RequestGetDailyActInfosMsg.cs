/// <summary>
/// Empty request sent by ActivityCenterModule.GetAllDailyActInfosList to load daily activities.
/// </summary>
public class RequestGetDailyActInfosMsg : RequestMessage
{
};
