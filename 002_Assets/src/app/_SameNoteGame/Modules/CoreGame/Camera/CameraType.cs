public enum CameraType
{
}
