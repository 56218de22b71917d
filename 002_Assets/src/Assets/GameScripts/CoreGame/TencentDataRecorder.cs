/// <summary>
/// Empty class with no fields, methods or recorded data.
/// </summary>
public class TencentDataRecorder
{
}
