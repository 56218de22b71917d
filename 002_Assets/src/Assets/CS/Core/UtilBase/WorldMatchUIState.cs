public enum WorldMatchUIState
{
    Round,
    CheckIn,
}
