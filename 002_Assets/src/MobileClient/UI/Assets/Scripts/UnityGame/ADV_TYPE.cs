/// <summary>
/// Enum declaring no named values; its default is 0.
/// </summary>
public enum ADV_TYPE
{
}
