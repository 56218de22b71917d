public class CoreGameState
{
}
