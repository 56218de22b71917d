/// <summary>
/// Holds only a public static int, sDaysToggleGroup; instances carry no state.
/// </summary>
public class DressItemFactory
{
    public static int sDaysToggleGroup;

    public DressItemFactory()
    {
    }
}
