/// <summary>
/// Maps one action name to the bundle path it loads from.
/// </summary>
public class Action
{
    public string action_name;
    public string bundle_path;
}
