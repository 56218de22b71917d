/// <summary>
/// The two results a state's update can return.
/// </summary>
public enum GameStateType
{
    Playing,
    Over,
}
