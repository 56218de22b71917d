/// <summary>
/// Resource name and field of view for one configured camera.
/// </summary>
public class CameraInfo
{
    public string ResName;

    public float Fov;
}
