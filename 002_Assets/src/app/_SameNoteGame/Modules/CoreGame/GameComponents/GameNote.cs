public class GameNote
{
}
