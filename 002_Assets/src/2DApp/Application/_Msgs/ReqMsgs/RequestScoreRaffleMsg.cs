/// <summary>
/// Empty request asking for one score raffle.
/// </summary>
public class RequestScoreRaffleMsg : RequestMessage
{
};
