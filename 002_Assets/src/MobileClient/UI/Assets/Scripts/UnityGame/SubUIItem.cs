/// <summary>
/// Empty enum; its values can only come from default or a cast.
/// </summary>
public enum SubUIItem
{
}
