public class CoreGameAnimation
{
}
