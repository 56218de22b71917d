/// <summary>
/// Game states; GAME_STATE_LOGIN is the only one defined.
/// </summary>
public enum GAMESTATE
{
    GAME_STATE_LOGIN,
}
