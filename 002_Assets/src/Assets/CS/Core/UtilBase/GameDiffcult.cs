/// <summary>
/// Declares no members, so its only values come from integer casts or default.
/// </summary>
public enum GameDiffcult
{
}
