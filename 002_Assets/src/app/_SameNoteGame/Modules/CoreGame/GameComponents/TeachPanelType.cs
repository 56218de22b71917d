/// <summary>
/// Empty enum: it names no values, so only its default of zero exists unless a value is cast.
/// </summary>
public enum TeachPanelType
{
}
