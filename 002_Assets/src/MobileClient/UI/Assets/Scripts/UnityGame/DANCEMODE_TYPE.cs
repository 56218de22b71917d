/// <summary>
/// Enum declaring no named members; its default value 0 is unnamed.
/// </summary>
public enum DANCEMODE_TYPE
{
}
