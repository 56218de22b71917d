/// <summary>
/// Three states with the values 0 to 2 in declared order: Round, CheckIn and Type.
/// </summary>
public enum WorldMatchUIState
{
    Round,
    CheckIn,
    Type,
}
