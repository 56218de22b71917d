public class CoreGameCamera
{
}
