public enum GameStateType
{
}
