/// <summary>
/// Empty class; it loads nothing and has no members.
/// </summary>
public class ActionLoader {
}
